/*
 * Handles one grid cell: a 2D collision on the cell plays the tap sound and routes the cell to
 * whichever grid action is active, which is column explode, row explode or adding it to the word
 * selection.
 */
using UnityEngine;

public partial class GridCellScript : MonoBehaviour {

	public static GridCellScript instance;
	public int row;
	public int col;

	public int id;

	public TextMesh label;
	public bool isMouseDown;

	public int moveCount;
	public bool isDestroy;
	public AudioClip tapSound;

	void setText(){
				

				// The int overload excludes 90, so codes 65 to 89 are drawn; the same character is
				// stored on the child LetterScript and shown on the label.
				int randomChar = Random.Range (65,90);
				this.gameObject.transform.GetChild (0).GetComponent<LetterScript>().character = System.Convert.ToChar(randomChar);
				label.text = this.gameObject.transform.GetChild (0).GetComponent<LetterScript>().character +""  ;
	}
	
	void OnCollisionEnter2D(Collision2D coll) {

		if (GameManager.isSoundOn ()) {
			AudioSource.PlayClipAtPoint (tapSound, Camera.main.transform.position);
		}


		if (GridManagerScript.instance.isHintNeeded) {
						GridManagerScript.instance.isHintNeeded = false;
						GridManagerScript.instance.coroutineStoper();			
						GridManagerScript.instance.hintArray.Clear();
				}
		// Explode modes are one-shot: the flag is cleared before the explode call, and only a row
		// explode restarts the hint coroutine.
		if (GridManagerScript.instance.isExplodeColumn) {
						GridManagerScript.instance.isExplodeColumn = false;
						GridManagerScript.instance.explodeColumn (this.gameObject);
				} else if (GridManagerScript.instance.isExplodeRow) {
						GridManagerScript.instance.isExplodeRow = false;
						GridManagerScript.instance.explodeRow (this.gameObject);

					
					
					
					GridManagerScript.instance.isHintNeeded = true;
					StartCoroutine(GridManagerScript.instance.hintCaller());
				}
		else {
						GameObject.Find ("Main Camera").GetComponent<GridManagerScript> ().addIntoSelectedArray (this.gameObject, row, col);
				}

		
	}
}
