using UnityEngine;

public class LetterScript : MonoBehaviour {
	/**
	 * Letter character
	 **/
	public char character;
	public int point = 1;
	public string sprit_color = "Blue";
	public int color;
	public bool isNormalSprite = true;
	private Animator sprite_animator;

	public bool isSelected = false;

	//sprite renderer to animate when letter is selected
	public GameObject selectAnimationSprite;

	/**
	 * Method when this block will load
	 **/
	void Start () {
		sprite_animator = gameObject.GetComponent<Animator>();
		spriteChanger ();
	}

	/// <summary>
	/// Blue tiles are worth 1 point and red tiles 5; the colour string is also the animator state
	/// name.
	/// </summary>
	public void spriteChanger () {
		// Fetched again here in case this runs before Start has cached the animator.
		if (!sprite_animator)
		{
			sprite_animator = gameObject.GetComponent<Animator>();
		}
		if (isNormalSprite)
		{
			sprit_color = "Blue";
			sprite_animator.Play(sprit_color);
			point = 1;
		}
		else
		{
			sprit_color = "Red";
			sprite_animator.Play(sprit_color);
			point = 5;
		}
	}

	public void move() {
		// Reparents to the cell at row + moveCount in the same column (row 2, moveCount 3 gives
		// row 5), then tweens only Y into it.
		gameObject.transform.parent = GameObject.Find ("Main Camera").GetComponent<GridManagerScript> ().gridBoxArray [gameObject.transform.parent.GetComponent<GridCellScript> ().row + gameObject.transform.parent.GetComponent<GridCellScript> ().moveCount, gameObject.transform.parent.GetComponent<GridCellScript> ().col].gameObject.transform;
		LeanTween.moveY (gameObject, gameObject.transform.parent.position.y, 0.5f).setEase(LeanTweenType.easeOutElastic);
	}

	public void updateSpritColor (string newColor) {
		sprit_color = newColor;
		// A selected tile keeps showing Green; the new colour is still stored in sprit_color.
		if (isSelected) {
			sprite_animator.Play("Green");
		}
		else {
			sprite_animator.Play(newColor);
		}
}

	/**
	 * When this block is selected from the gird, Play animation using 
	 * Leantween library
	 **/
	public void playSelectAnimation() {
		// No new select tween starts while this tile object already has a tween running.
		if (!LeanTween.isTweening(gameObject)) {
			LeanTween.scale(selectAnimationSprite, new Vector3(2f, 2f, 2f), 0.8f);

			//fade letter ball after scale
			LeanTween.alpha(selectAnimationSprite, 0, 0.80f).setOnComplete(resetSelectAnimation);
		}
		
	}
	void resetSelectAnimation()
	{
		// Snaps back to 0.94 scale and full alpha in 0.01 s, ready for the next selection.
		LeanTween.scale(selectAnimationSprite, new Vector3(0.94f, 0.94f, 0.94f), 0.01f);
		LeanTween.alpha(selectAnimationSprite, 1, 0.01f);
	}

	/**
	 * When this block is removed from the grid, Play animation using 
	 * Leantween library
	 **/
	public void playDestroyAnimation() {
		// The object is destroyed only after it has shrunk to zero.
		LeanTween.scale(gameObject, new Vector3(0f,0f,0f), 0.4f).setOnComplete(destroyMe);
	}

	void destroyMe()
	{
		Destroy(gameObject);
	}
	
	public void playPowerAnimation() {
		// Ping-pong pulse up to 1.1 scale, limited to 20 repeats.
		LeanTween.scale (gameObject, new Vector3 (1.1f, 1.1f, 1.1f), 0.5f).setRepeat(20).setLoopPingPong();

		//fade letter ball after scale
		LeanTween.alpha(gameObject, 0.9f, 0.5f);
	}

	public void resetPowerAnimation() {
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		LeanTween.alpha(gameObject, 1, 0.1f);
	}
}
