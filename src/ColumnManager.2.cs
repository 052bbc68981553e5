using UnityEngine;

/// <summary>
/// Plain class, not a component, that shifts tiles down one grid column after cells in it are
/// flagged with isDestroy, and requests refills for the emptied top cells.
/// </summary>
public class ColumnManager  {

	private GridManagerScript grid;
	public GameObject gridManager;
	private int columnNum;

	private float tempYOne=2.6f;
	private float tempYTwo;
	private float tempYThree;
	private float tempYFour;
	private float tempYFive;
	private float tempYSix;
	private float tempYSeven;
	/// <summary>
	/// Holds row y positions from bottom to top: index 0 is the lowest row, at 2.6 - 6*0.8 = -2.2,
	/// and index 6 is the top row, at 2.6.
	/// </summary>
	private float[] tempPositionArray =  new float[7];
	private int[] tempIntArray;
	private bool isMultipleChange = false;
	private float colMarginTimer;
	public bool isRequired=false;
	private int deleteCounter=0;
	// Use this for initialization
	public ColumnManager (int columnNum) {
		this.columnNum = columnNum;
		this.getGrid ();
		this.setTempYPosition ();
	}
	private void getGrid()
	{
		gridManager = GameObject.FindGameObjectWithTag ("GridManager");
		grid = gridManager.GetComponent<GridManagerScript> ();
	}
	private void setTempYPosition()
	{
		this.tempYTwo = this.tempYOne - 0.8f;
		this.tempYThree = this.tempYTwo - 0.8f;
		this.tempYFour = this.tempYThree - 0.8f;
		this.tempYFive = this.tempYFour - 0.8f;
		this.tempYSix = this.tempYFive - 0.8f;
		this.tempYSeven = this.tempYSix - 0.8f;
		this.tempPositionArray [6] = this.tempYOne;
		this.tempPositionArray [5] = this.tempYTwo;
		this.tempPositionArray [4] = this.tempYThree;
		this.tempPositionArray [3] = this.tempYFour;
		this.tempPositionArray [2] = this.tempYFive;
		this.tempPositionArray [1] = this.tempYSix;
		this.tempPositionArray [0] = this.tempYSeven;
	}

	/// <summary>
	/// columnNo is 1-based. The scan stops at the first flagged cell in rows 0..5; each flagged
	/// cell directly below it counts as one more deletion, and the top deleteCounter cells are then
	/// refilled.
	/// </summary>
	public void checkCurrentColumn(int columnNo)
	{
		isMultipleChange = false;
		deleteCounter = 0;
		int rowCounter;
		int counter;
		int breaker = 0;
		for (rowCounter=0; rowCounter<=5; rowCounter++) {
			if(grid.gridBoxArray [rowCounter, columnNo - 1].GetComponent<GridCellScript> ().isDestroy && breaker == 0)
			{
				for (counter=rowCounter; counter<=6; counter++) {
					if(counter+1<7 && breaker==0)
					{
						if(grid.gridBoxArray [counter+1, columnNo - 1].GetComponent<GridCellScript> ().isDestroy)
						{
							deleteCounter++;
							this.shiftRest (rowCounter, columnNo - 1, counter);
							isMultipleChange = true;
						}
					}
					else
					{
						grid.generateNewBox(deleteCounter,columnNo-1);
						breaker=1;
						break;
					}
				}
			}
			if (breaker == 1)
			{
				break;
			}
		}
		// rowCounter ends at 6 only when no flagged cell was found in rows 0..5, so the single
		// removed tile must be in the bottom row.
		if (rowCounter == 6)
		{
				grid.generateNewBox(1,columnNo-1);
		}
		
		if (isMultipleChange) {
			this.resetVariables();
		}

	}

	/// <summary>
	/// Moves the tile from the row above into rowTargeted, destroying the row above's copy, and
	/// then clears every flag and move count in the column.
	/// </summary>
	private void shiftRest(int rowTargeted , int colTargeted ,int rowCounter)
	{
		for (int i=rowTargeted; i<=rowCounter; i++) {
			if ((i + 1) < 7) {
				grid.gridBoxArray [rowTargeted,colTargeted].transform.GetChild(0).GetComponent<LetterScript>().isMoveBox=true;
				GridCellScript.swap (grid.gridBoxArray [rowTargeted, colTargeted].GetComponent<GridCellScript> (), grid.gridBoxArray [rowTargeted - 1, colTargeted].GetComponent<GridCellScript> ());
				UnityEngine.Object.Destroy (grid.gridBoxArray [rowTargeted - 1, colTargeted].transform.GetChild (0).gameObject);
				grid.gridBoxArray [rowTargeted, colTargeted].transform.GetChild(0).GetComponent<LetterScript>().isMoveBox=false;
			}
			else {
				grid.gridBoxArray [rowTargeted,colTargeted].GetComponent<GridCellScript> ().isDestroy=true;
				break;
			}
		}
		for (int row=0; row<7; row++) {
			grid.gridBoxArray [row, colTargeted].GetComponent<GridCellScript> ().isDestroy = false;
			grid.gridBoxArray [row, colTargeted].GetComponent<GridCellScript> ().moveCount=0;
		}

	}

	public void resetVariables()
	{
		isMultipleChange = false;
		deleteCounter = 0;
	}
}
