/*
 * Rewrites this object's UILabel every frame with a game value chosen by the object's name, so one
 * component drives score, timer, move, high-score, word and power-up labels; a name matching no
 * branch leaves the label unchanged.
 */
using UnityEngine;


public class textLabelUpdateScript : MonoBehaviour {
	void Update () {
		if(this.gameObject.name.Equals("score_lbl")){
			// The UILabel must sit on this same object, since GetComponent's result is used
			// without a null check.
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.score;
		}else if(this.gameObject.name.Equals("GameOverscore_lbl")){
			this.gameObject.GetComponent<UILabel>().text = "Score : "+GameManager.score ;
		}else if(this.gameObject.name.Equals("wordCounter_lbl")){
			
			// A zero word count shows X instead of a number.
			if (GameManager.wordCounter == 0) {
				this.gameObject.GetComponent<UILabel>().text = "X";
			} else {
				this.gameObject.GetComponent<UILabel>().text = "Word Count:"+GameManager.wordCounter;
			}
		}else if(this.gameObject.name.Equals("time_lbl")){
			this.gameObject.GetComponent<UILabel>().text = " "+TimerScript.timeCount;
		}else if(this.gameObject.name.Equals("moves_lbl")){
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.noOfMoves;
		}else if(this.gameObject.name.Equals("highScoreMoveLevel_lbl")){
			this.gameObject.GetComponent<UILabel>().text = "High Score : "+GameManager.getHighScoreForMoveLevel();
		}else if(this.gameObject.name.Equals("highScoreTimeLevel_lbl")){
			this.gameObject.GetComponent<UILabel>().text = "High Score : "+GameManager.getHighScoreForTimeLevel();
		}else if(this.gameObject.name.Equals("CurrentWord_lbl")){
			// Row and column explode modes replace the current word with an instruction to tap a
			// row or column.
			if (GridManagerScript.instance.isExplodeRow) {
				this.gameObject.GetComponent<UILabel>().text = "click on row to remove" ;
			} else if (GridManagerScript.instance.isExplodeColumn) {
				this.gameObject.GetComponent<UILabel>().text = "click on column to remove" ;
			} else {
				// Reads the word from the GridManagerScript on Main Camera, not from
				// GridManagerScript.instance used just above.
				this.gameObject.GetComponent<UILabel>().text = "" + GameObject.Find ("Main Camera").GetComponent<GridManagerScript> ().currentWord; 
			}
		}else if(this.gameObject.name.Equals("totalPoints")){
			this.gameObject.GetComponent<UILabel>().text = "Points: "+GameManager.getTotalPoints();
		}else if(this.gameObject.name.Equals("explodeRow_lbl")){
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.getNumOfRowExplode();
		}else if(this.gameObject.name.Equals("explodeCol_lbl")){
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.getNumOfColExplode();
		}else if(this.gameObject.name.Equals("ExtraMove_lbl")){
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.getNumOfMoves();
		}else if(this.gameObject.name.Equals("shuffle_lbl")){
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.getNumOfShuffle();
		}else if(this.gameObject.name.Equals("extraTime_lbl")){
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.getNumOfSeconds();
		}else if(this.gameObject.name.Equals("totalPoints_popup")){
			// Shows the same total points as totalPoints but without the prefix.
			this.gameObject.GetComponent<UILabel>().text = ""+GameManager.getTotalPoints();
		}

	}
}
