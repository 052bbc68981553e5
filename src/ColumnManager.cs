/*
 * Walks one grid column from the bottom row up, counting destroyed cells and giving each cell
 * above a moveCount equal to the bottom cell's moveCount plus the destroyed cells beneath it. It
 * then triggers each moved letter and asks the grid manager to refill the column. isProcessing
 * blocks re-entry until resetVariables clears it along with the count.
 */
using UnityEngine;

public class ColumnManager : MonoBehaviour {

	public static ColumnManager instance;
	public int id;
	int totalDestroyedinColumn = 0;
	int startIndex;
	int endIndex;
	bool isProcessing = false; 

	public ColumnManager(int _id){

		id = _id;
		startIndex = (id * 8);
		endIndex = ((id-1) * 9);
		totalDestroyedinColumn = 0;

	}

	// Use this for initialization
	void Start () {
				instance = this;
	}
	
	/// <summary>
	/// Example: rows 0 to 3, row 2 destroyed, bottom moveCount 0. At i=3 the 0 is copied to row 2.
	/// At i=2 one destroyed cell is counted and row 1 gets 1. At i=1 the 1 is copied to row 0.
	/// Every row except the bottom one gets move() after its count is set.
	/// </summary>
	public void  checkCurrentColumn (int col) {

		if (isProcessing == false) 
						{
			isProcessing = true;
								int i;
				for (i=GridManagerScript.instance.maxRow-1; i>=0; i--)
					{
						bool isBoxDestroyed = GameObject.Find("Main Camera").GetComponent<GridManagerScript>().gridBoxArray[i,col].GetComponent<GridCellScript>().isDestroy;
			
						if (isBoxDestroyed == true) 
							{					
								totalDestroyedinColumn ++;
			
								if(i > 0){
									GameObject.Find("Main Camera").GetComponent<GridManagerScript>().gridBoxArray[i-1,col].GetComponent<GridCellScript>().moveCount = GameObject.Find("Main Camera").GetComponent<GridManagerScript>().gridBoxArray[i,col].GetComponent<GridCellScript>().moveCount + 1 ;
								}
						}
			
						else
							{
								if(i > 0){
									GameObject.Find("Main Camera").GetComponent<GridManagerScript>().gridBoxArray[i-1,col].GetComponent<GridCellScript>().moveCount = GameObject.Find("Main Camera").GetComponent<GridManagerScript>().gridBoxArray[i,col].GetComponent<GridCellScript>().moveCount;
								}
				
							}
			
						if( i > 0){
							
							GameObject.Find("Main Camera").GetComponent<GridManagerScript>().gridBoxArray[i-1,col].transform.GetChild(0).GetComponent<LetterScript>().move();
						}			
			
				}
		
				GridManagerScript.instance.generateNewBox(totalDestroyedinColumn,col);		
										}
		
	}

	public void resetVariables (){
		
		totalDestroyedinColumn = 0;
		isProcessing = false;
	}

		

}
