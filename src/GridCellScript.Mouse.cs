/*
 * Routes pointer input on one grid cell to the grid manager, which Start finds by its tag. A press
 * cancels any pending hint. A press, or holding the button over the cell while the game is running
 * and not paused, then either spends an armed column or row explosion on this cell or hands the
 * cell to addIntoSelectedArray.
 */
using UnityEngine;
public partial class GridCellScript : MonoBehaviour {
	private GridManagerScript grid;
	public Vector3 targetPosition;
	public static int staticId=1;
	public float healthTimer;
	public float hintTimer;
	public int state = 0;
	public bool isSpecialBlank=false;
	// Use this for initialization
	void Start () {

		instance = this;
		GameObject gridManager = GameObject.FindGameObjectWithTag ("GridManager");
		grid = gridManager.GetComponent<GridManagerScript> ();
		setText ();
	}
	
	// Update is called once per frame
	void Update () {
		targetPosition=new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}

	void OnMouseDown()
	{
		isMouseDown = true;
		// Any touch stops the pending hint and drops its cells.
		if (GridManagerScript.instance.isHintNeeded) {
			GridManagerScript.instance.isHintNeeded = false;
			GridManagerScript.instance.coroutineStoper();
			GridManagerScript.instance.hintArray.Clear();
		}
		// Letters without the normal sprite ignore presses, except during the box power phase. An
		// armed explosion flag is cleared before it is used, so it applies to one cell only.
		if (transform.GetChild (0).GetComponent<LetterScript> ().isNormalSprite || GridManagerScript.instance.isBoxPowerOn) {
			if (grid.isExplodeColumn) {
								grid.isExplodeColumn = false;
								grid.explodeColumn (this.gameObject);
						} else if (grid.isExplodeRow) {
								grid.isExplodeRow = false;
								grid.explodeRow (this.gameObject);
						} else if (isIdPresent ()) {
								grid.addIntoSelectedArray (this.gameObject, row, col);
						}
		}
	}
	
	void OnMouseOver()
	{
		if (Input.GetMouseButton (0) && isMouseDown && !GameManager.isGameOver && !GameManager.isGamePaused) {
			if (grid.isExplodeColumn) {
				grid.isExplodeColumn = false;
				grid.explodeColumn (this.gameObject);
			} else if (grid.isExplodeRow) {
				grid.isExplodeRow = false;
				grid.explodeRow (this.gameObject);
			} 
			else if(isIdPresent())
			{
				grid.addIntoSelectedArray(this.gameObject,row,col);
			}
		}
	}
	
	void OnMouseUp()
	{
		isMouseDown = false;

	}

	/// <summary>
	/// Compares ids, which setGrid makes unique per cell, against every cell in the current
	/// selection. An empty selection gives false.
	/// </summary>
	private bool isIdPresent()
	{
		for (int counter=0; counter<grid.selestedBoxArray.Count; counter++) {

			if(grid.selestedBoxArray[counter].GetComponent<GridCellScript>().id==this.id)
			{
				return true;
			}
		}
		return false;
	}
	}
