/*
 * Builds a maxRow by maxCol grid of letter cells and loads a word list with one word per line from
 * the Dictionary text resource. While the pointer is dragged, adjacent cells are chained into a
 * selection whose letters build currentWord. On release, Update calls checkWord, which scores a
 * dictionary match of three or more letters, has the ColumnManager objects shift and refill the
 * affected columns, and grants streak bonuses such as the timed power phase. An idle hint loop
 * searches the board for a three-cell word and flashes it. coroutineStoper cancels that loop but
 * spares coroutines while a power phase, shuffle or move banner is active. Explosions, shuffles
 * and extra seconds or moves spend counters kept in GameManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Start stores this component in the static instance, which cells read for the hint flags and the
/// box power state.
/// </summary>
public class GridManagerScript : MonoBehaviour {
	
	/// <summary>
	/// Indexed [row, col], with row 0 at the top. Much of the code reads transform.GetChild(0) as
	/// the cell's LetterScript, so each cell's letter object must stay its first child.
	/// </summary>
	public GameObject[,] gridBoxArray;
	public GameObject boxPrefab;
	public  GameObject newBoxPrefab;
	public GameObject pointer;
	/// <summary>
	/// Entries are trimmed before comparison and candidate words are lowercased first. The ordinal
	/// Equals means an entry holding any uppercase letter can never match.
	/// </summary>
	public static  string [] dictionary;
	/// <summary>
	/// The current drag path, in order. After the first cell, each cell is one of the eight
	/// neighbours of the cell before it, and each link has one segment in LineArray.
	/// </summary>
	public List<GameObject> selestedBoxArray = new List<GameObject>();
	/// <summary>
	/// Only seven slots exist and setGrid fills maxCol of them, so maxCol must not exceed 7.
	/// </summary>
	public ColumnManager[] columns =  new ColumnManager[7];
	/// <summary>
	/// Cells of the last hint word found. hintCaller replays them while the list is non-empty, and
	/// a touch or a shuffle empties it so the search runs again.
	/// </summary>
	public List<GameObject> hintArray = new List<GameObject>();
	private bool isHintAvailable;
	public static GridManagerScript instance;
	public int maxRow = 7;
	public int maxCol = 7;
	/// <summary>
	/// True only during the ten-second power phase. Cells then accept touches whatever their
	/// sprite, and generateNewBox gives every new letter the power sprite.
	/// </summary>
	public bool isBoxPowerOn;
	/// <summary>
	/// Armed by explodeRowHandler and cleared by the next cell that receives a press or a drag.
	/// </summary>
	public bool isExplodeRow;
	public bool isExplodeColumn;
	/// <summary>
	/// Stays set from addMoves until hideNotification runs a second later. It blocks repeated
	/// purchases and keeps coroutineStoper from cancelling the banner coroutine.
	/// </summary>
	public bool isMoveAdding;
	public bool isPlayPowerAnimation;
	private bool isShufflestart;
	public AudioClip powerSound;
	public AudioClip rightSound;
	public AudioClip wrongSound;
	private bool isMouseDown;
	/// <summary>
	/// Gates the idle hint timer. It is cleared by a touch, a shuffle or the power phase, and set
	/// again when a word is checked or a column explodes.
	/// </summary>
	public bool isHintNeeded = true;
	/// <summary>
	/// True while hint cells are lit, so Update does not clear their highlight on the frames in
	/// between.
	/// </summary>
	public bool isHintRunning;
	private Vector3 startPos;
	public GameObject lineObject;
	private GameObject tempLineObject;
	private List<GameObject> LineArray =  new List<GameObject>();
	/// <summary>
	/// Last cell added to the drag path. While it is non-null, the released drag still needs
	/// checking, and Update runs checkWord once and then clears it.
	/// </summary>
	private GameObject previouseObj;
	public string currentWord = string.Empty;
	/// <summary>
	/// Next id to hand out. Ids are assigned in row-major order starting at 0.
	/// </summary>
	private int current_no;
	private List<GameObject> destroyArray = new List<GameObject>();
	

	// Use this for initialization
	void Start () 
	{
		instance = this;
		// Split on '\n' leaves a trailing '\r' on files with CRLF line endings. The Trim calls in
		// checkWord and in the hint search remove it before comparison.
		TextAsset data = Resources.Load ("Dictionary", typeof(TextAsset)) as TextAsset;
		dictionary = data.text.Split('\n');
		// Replaces the prefab reference with a scene clone at y 10. Update moves the clone to the
		// mouse while the button is held and parks it at (0, 8, 0) otherwise.
		pointer = Instantiate(pointer,new Vector3(pointer.transform.position.x,10.0f,pointer.transform.position.z),pointer.transform.rotation) as GameObject;
		// The grid must exist before the hint timer starts, because the hint search reads
		// gridBoxArray.
		setGrid ();
		StartCoroutine (hintCaller ());
	}
	
	/// <summary>
	/// Cells sit 0.8 units apart, at x = -2.4 + 0.8*col and y = 2.6 - 0.8*row, so cell [6,6] lands
	/// at (2.4, -2.2). With maxCol 7, cell [1,2] gets id 1*7 + 2 = 9 on the first build.
	/// </summary>
	private void setGrid()
	{
		gridBoxArray = new GameObject[maxRow,maxCol];
		float tempY=2.6f;
		for (int row=0; row<maxRow; row++) {
			float tempX = -2.4f;
			for(int col=0;col<maxCol;col++)
			{
					gridBoxArray[row,col]=Instantiate(boxPrefab,new Vector3(tempX,tempY,boxPrefab.transform.position.z),boxPrefab.transform.rotation) as GameObject;
					gridBoxArray[row,col].GetComponent<GridCellScript>().row=row;
					gridBoxArray[row,col].GetComponent<GridCellScript>().col=col;
					gridBoxArray[row,col].GetComponent<GridCellScript>().id=current_no;
					current_no++;				
					tempX+=0.8f;
			}
			tempY-=0.8f;
		}
		// columns[k] manages grid column k; checkAndMoveColumn hands it that 0-based index.
		for (int counter = 1; counter <= maxCol; counter++) {
			columns [counter - 1] = new ColumnManager (counter);
		}
	}

	private void checkAndMoveColumn(int col)
	{
		// The grid column index is passed both as the array slot and as the column that the
		// manager shifts and refills.
		columns [col].checkCurrentColumn (col);
	}
	// Update is called once per frame
	void Update () 
	{
		// Tracks the pointer only while the left button is held in a running, unpaused game with
		// fewer than two touches. Any other frame counts as released and runs the cleanup below.
		if (Input.GetMouseButton (0) && !GameManager.isGameOver && !GameManager.isGamePaused && Input.touchCount<2) {
			pointer.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		} else {
			pointer.transform.position=new Vector3(0.0f,8.0f,0.0f);
			// Clears every highlight on each released frame, except while a hint is being shown.
			if(!isHintRunning)
			{
				removeBoxSelection();
			}
			// Runs checkWord exactly once per drag that selected at least one cell. Clearing
			// previouseObj keeps later released frames from checking again.
			if(previouseObj)
			{
				checkWord ();
				previouseObj = null;
			}
				// Removes the link segments, which carry the Line tag, and forgets them in
				// LineArray.
				for(int i=0;i<GameObject.FindGameObjectsWithTag("Line").Length;i++)
				{
					Destroy(GameObject.FindGameObjectWithTag("Line"));
				}

				LineArray.Clear();
		}

	}
	/// <summary>
	/// Runs the power phase. After a 0.8 s delay, every letter shows the power sprite and is worth
	/// 2 points, and after 10 more seconds all letters return to the normal sprite and 1 point.
	/// Because isPlayPowerAnimation stays true throughout, coroutineStoper does not stop this
	/// coroutine before the restore step.
	/// </summary>
	IEnumerator powerBoxConvertor()
	{
		// The 0.8 s wait lets the destroy and refill animations of the word that triggered this
		// finish first.
		// Set before the wait, so a touch or shuffle in the meantime does not stop the phase.
		isPlayPowerAnimation = true;
		yield return new WaitForSeconds (0.8f);
		if (GameManager.isSoundOn ()) {
			AudioSource.PlayClipAtPoint (powerSound, Camera.main.transform.position);
		}
		// Switches only the letters present at this moment. Letters spawned later in the phase get
		// the power sprite from isBoxPowerOn in generateNewBox.
		for (int row=0; row<maxRow; row++) {
			for(int col=0;col<maxCol;col++)
			{
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().isNormalSprite=false;
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().spriteChanger();
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().point=2;
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().playPowerAnimation();
			}
		}
		isHintNeeded = false;
		isBoxPowerOn = true;
		yield return new WaitForSeconds (10.0f);
		print ("called");
		// The restore pass resets every cell, including letters that were spawned as power letters
		// during the phase.
		for (int row=0; row<maxRow; row++) {
			for(int col=0;col<maxCol;col++)
			{
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().isNormalSprite=true;
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().spriteChanger();
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().point=1;
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().resetPowerAnimation();
			}
		}
		isPlayPowerAnimation = false;
		isHintNeeded = true;
		isBoxPowerOn = false;

	}

	/// <summary>
	/// Extends, trims or ignores the drag path. The first cell always starts it. A cell already in
	/// the path cuts away everything after it. Any other cell is appended only when it is one of
	/// the eight neighbours of previouseObj, and a segment is drawn from that cell toward it.
	/// Non-adjacent cells are ignored.
	/// </summary>
	public void addIntoSelectedArray(GameObject gameObj, int row, int col)
	{
		if(selestedBoxArray.Count==0)
		{
			selestedBoxArray.Add(gameObj);
			gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
			gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
			gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
			previouseObj=gameObj;
			// Appending string.Empty turns the char into a string, so currentWord grows by one
			// letter.
			currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
		}
		else
		{
			if(selestedBoxArray.Contains(gameObj))
			{
				// Walks back from the end to the cell just after gameObj. For a path A,B,C,D,
				// revisiting B removes D and then C, together with segments LineArray[2] and
				// LineArray[1], and keeps the segment from A to B.
				for(int i=selestedBoxArray.Count-1;i>selestedBoxArray.IndexOf(gameObj);i--)
				{
					selestedBoxArray[i].transform.GetChild(0).GetComponent<LetterScript>().isSelected= false;
					selestedBoxArray[i].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(selestedBoxArray[i].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					selestedBoxArray.RemoveAt(i);
					currentWord=currentWord.Substring(0,currentWord.Length-1);
					// LineArray[i-1] is the segment that leads into selected cell i, since no
					// segment exists before the first cell.
					Destroy(LineArray[i-1].gameObject);
					LineArray.RemoveAt(i-1);
				}
				previouseObj=gameObj;
			}
			else
			{
				// The eight neighbour branches differ only in their Z rotation, which comes in 45
				// degree steps. Each branch places the new segment at previouseObj's x and y with
				// the prefab's own z, and then makes the new cell previouseObj.
				if(row==previouseObj.GetComponent<GridCellScript>().row-1 && col==previouseObj.GetComponent<GridCellScript>().col)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(270,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
				else if(row==previouseObj.GetComponent<GridCellScript>().row+1 && col==previouseObj.GetComponent<GridCellScript>().col)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(90,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
				else if(row==previouseObj.GetComponent<GridCellScript>().row && col==previouseObj.GetComponent<GridCellScript>().col-1)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(0,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
				else if(row==previouseObj.GetComponent<GridCellScript>().row && col==previouseObj.GetComponent<GridCellScript>().col+1)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
						
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(180,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
				else if(row==previouseObj.GetComponent<GridCellScript>().row-1 && col==previouseObj.GetComponent<GridCellScript>().col-1)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(315,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
				else if(row==previouseObj.GetComponent<GridCellScript>().row+1 && col==previouseObj.GetComponent<GridCellScript>().col+1)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(135,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
				else if(row==previouseObj.GetComponent<GridCellScript>().row+1 && col==previouseObj.GetComponent<GridCellScript>().col-1)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(45,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
				else if(row==previouseObj.GetComponent<GridCellScript>().row-1 && col==previouseObj.GetComponent<GridCellScript>().col+1)
				{
					selestedBoxArray.Add(gameObj);
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().playSelectAnimation();
					gameObj.transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gameObj.transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					currentWord = currentWord + gameObj.transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
					tempLineObject=Instantiate(lineObject,new Vector3(previouseObj.transform.position.x,previouseObj.transform.position.y,lineObject.transform.position.z),lineObject.transform.rotation) as GameObject;
					tempLineObject.transform.rotation = Quaternion.AngleAxis(225,Vector3.forward);
					LineArray.Add(tempLineObject);
					previouseObj=gameObj;
				}
			}
		}
	}

	/// <summary>
	/// Builds the word from the selected cells rather than from currentWord. It needs at least
	/// three cells, and the first exact dictionary match wins. Whatever the outcome, it resets the
	/// cell and column state, clears the selection and restarts the hint timer.
	/// </summary>
	private void checkWord()
	{
		string finalWord = string.Empty;
		bool isWordFound = false;
		// Fewer than three cells are never looked up. They are only unhighlighted, and the word
		// streak drops to 0.
		if (selestedBoxArray.Count >= 3) {
			for(int i=0;i<selestedBoxArray.Count;i++)
			{	
				finalWord=finalWord+selestedBoxArray[i].transform.GetChild(0).GetComponent<LetterScript>().character+string.Empty;
			}
			finalWord=finalWord.ToLower();
			for (int request=0; request<dictionary.Length; request++) {
				
				if(dictionary[request].Trim().Equals(finalWord))
				{
					if(GameManager.isSoundOn())
					{
						AudioSource.PlayClipAtPoint(rightSound,Camera.main.transform.position);
					}
					isWordFound = true;
					// Adds each letter's point value in turn: powerBoxConvertor sets it to 2
					// during the power phase and back to 1 afterwards. The multiple-of-50 reward
					// is tested after every letter, so it fires only when the running score lands
					// exactly on a multiple. From 48, three 1-point letters reach 50 on the second
					// letter. From 49, a 2-point letter jumps to 51 and skips the reward.
					for(int index=0;index<selestedBoxArray.Count;index++)
					{
						GameManager.score+=selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().point;
						GameManager.setTotalPoints(selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().point);
						if(GameManager.score%50==0)
						{
							// The int overload excludes its upper bound, so rand is 1, 2 or 3,
							// picking a column explosion, a row explosion or a shuffle.
							int rand = UnityEngine.Random.Range(1,4);
							if(rand==1)
							{
								GameManager.setNumOfColExplode(GameManager.getNumOfColExplode()+1);
							}
							else if(rand == 2)
							{
								GameManager.setNumOfRowExplode(GameManager.getNumOfRowExplode()+1);
							}
							else if(rand==3)
							{
								GameManager.setNumOfShuffle(GameManager.getNumOfShuffle()+1);
							}
						}
					}
					// Every cell of the word is flagged isDestroy before the first
					// checkAndMoveColumn call, so a column's manager sees all of that word's cells
					// in the column when it runs.
					for (int index=0; index<selestedBoxArray.Count; index++) {
						destroyArray.Add(selestedBoxArray[index]);
						selestedBoxArray[index].GetComponent<GridCellScript>().isDestroy=true;
						selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().playDestroyAnimation();
						
					}
					for (int index=0; index<selestedBoxArray.Count; index++) {
						
						// Called once per selected cell, so a column that holds several letters of
						// the word is checked several times. The resetVariables calls below clear
						// the managers afterwards.
						checkAndMoveColumn(selestedBoxArray[index].GetComponent<GridCellScript>().col);
						
					}
					// wordCounter counts consecutive found words. The break ends the dictionary
					// scan at the first match.
					GameManager.wordCounter++;
					break;
				}	
			}
			// A valid-length miss unhighlights the path, resets the streak and plays the wrong
			// sound.
			if(!isWordFound)
			{

				for (int index=0; index<selestedBoxArray.Count; index++) {
					
					selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().isSelected= false;
					selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
				}
				GameManager.wordCounter=0;
				if(GameManager.isSoundOn())
				{
					AudioSource.PlayClipAtPoint(wrongSound,Camera.main.transform.position);
				}
			}
		}
		else
		{

			for (int index=0; index<selestedBoxArray.Count; index++) {
				
				selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().isSelected= false;
				selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(selestedBoxArray[index].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
			}
			GameManager.wordCounter=0;
		}
		// Clears the per-cell flags for the path whatever the outcome, including the isMouseDown
		// that OnMouseOver requires.
		for (int boxCount=0; boxCount<selestedBoxArray.Count; boxCount++) {
			selestedBoxArray[boxCount].GetComponent<GridCellScript>().isDestroy=false;
			selestedBoxArray[boxCount].GetComponent<GridCellScript>().isMouseDown=false;
			selestedBoxArray[boxCount].GetComponent<GridCellScript>().moveCount=0;
		}
		for (int columnCount=1; columnCount<=maxCol; columnCount++) {
			columns [columnCount - 1].resetVariables ();
		}
		selestedBoxArray.Clear();
		// A streak of 10, 20 and so on starts the power phase in each of the three named scenes.
		// The timed scene also adds 10 seconds, and the moves scene adds 5 moves and shows the
		// banner for one second. A scene with any other name gets no bonus.
		if (GameManager.wordCounter % 10 == 0 && GameManager.wordCounter!=0&&Application.loadedLevelName.Equals("EndlessGameScene")) {
			StartCoroutine(powerBoxConvertor());
		}
		else if(GameManager.wordCounter % 10 == 0 && GameManager.wordCounter!=0&&Application.loadedLevelName.Equals("TimedGameScene"))
		{
			TimerScript.timeCount=TimerScript.timeCount+10;
			StartCoroutine(powerBoxConvertor());
		}
		else if(GameManager.wordCounter % 10 == 0 && GameManager.wordCounter!=0&&Application.loadedLevelName.Equals("MovedGameScene"))
		{
			GameManager.noOfMoves=GameManager.noOfMoves+5;
			GameObject.Find("NotificationContainer").GetComponent<TweenPosition>().Toggle();
			StartCoroutine(hideNotification());
			StartCoroutine(powerBoxConvertor());
		}
		// In the moves scene, every checked drag costs one move, whether the word was found or
		// not. If noOfMoves is 1 when a tenth word lands, it becomes 6 and then 5, so the game
		// continues.
		if(Application.loadedLevelName.Equals("MovedGameScene"))
		{
			GameManager.noOfMoves--;
			if(GameManager.noOfMoves<=0)
			{
				GameObject.Find("Main Camera").GetComponent<GeneralFunctions>().gameOver();
			}
		}
		currentWord = string.Empty;
		isHintNeeded = true;
		StartCoroutine (hintCaller ());
	}

	/// <summary>
	/// Spends one stored charge for 10 more seconds. With no charges it does nothing.
	/// </summary>
	public void addSeconds()
	{
		if (GameManager.getNumOfSeconds () > 0) {
			GameManager.setNumOfSeconds(GameManager.getNumOfSeconds()-1);
			TimerScript.timeCount+=10;
		}
	}

	/// <summary>
	/// Spends one stored charge for 5 more moves and shows the banner. isMoveAdding refuses another
	/// purchase until hideNotification has hidden the banner again.
	/// </summary>
	public void addMoves()
	{
		if (!isMoveAdding && GameManager.getNumOfMoves () > 0) {
			isMoveAdding = true;
			GameManager.setNumOfMoves(GameManager.getNumOfMoves()-1);
			GameManager.noOfMoves=GameManager.noOfMoves+5;
			GameObject.Find("NotificationContainer").GetComponent<TweenPosition>().Toggle();
			StartCoroutine(hideNotification());
		}
	}

	/// <summary>
	/// Toggles the banner back after one second and reopens addMoves.
	/// </summary>
	IEnumerator hideNotification()
	{
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("NotificationContainer").GetComponent<TweenPosition>().Toggle();
		isMoveAdding = false;
	}



	/// <summary>
	/// StopAllCoroutines stops every coroutine on this component, including the hint timer and the
	/// board search. It is skipped while a power phase, shuffle or move banner is running so those
	/// can finish, and in that case the hint coroutines keep running too. The hint cells are
	/// unhighlighted either way.
	/// </summary>
	public void coroutineStoper()
	{
		if (!isPlayPowerAnimation && !isShufflestart&&!isMoveAdding) {
			StopAllCoroutines();
		}
		isHintRunning = false;
		for(int count = 0;count<hintArray.Count;count++)
		{
			hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().isSelected=false;
			hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
		}
	}

	/// <summary>
	/// Waits 10 seconds and then, if hints are still wanted and the game is not over, either
	/// replays a known hint or starts the board search. A replay lights one cell every 0.3 s, holds
	/// for 1.5 s, unlights them and restarts itself, so a three-cell hint repeats about every 10 +
	/// 0.9 + 1.5 = 12.4 s.
	/// </summary>
	public IEnumerator hintCaller()
	{
		yield return new WaitForSeconds (10.0f);
		if (isHintNeeded && !GameManager.isGameOver) {
			if(hintArray.Count>0)
			{
				isHintRunning=true;
				for(int count=0;count<hintArray.Count;count++)
				{
					yield return new WaitForSeconds(0.3f);
					hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
					hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
				}
				yield return new WaitForSeconds(1.5f);
				isHintRunning=false;
				for(int count=0;count<hintArray.Count;count++)
				{
					hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().isSelected= false;
					hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
				}
				// Any other pending timers are stopped first, so the hintCaller started next is
				// the only timer left.
				coroutineStoper();
				StartCoroutine(hintCaller ());
			}
			else
			{
				StartCoroutine (checkBoardIfAnyHintExist ());
			}

		}
	}

	/// <summary>
	/// Tries every start cell, every in-grid second neighbour (second_no 1 to 8) and every third
	/// neighbour of that cell (third_no 1 to 8) not already in the path. That allows at most 49 * 8
	/// * 8 = 3136 three-letter candidates, each checked against the whole dictionary within a
	/// single frame, since the method yields only after a match. The first match is flashed and
	/// left in hintArray for hintCaller to replay. If nothing matches, hintArray ends empty and no
	/// new timer is started here.
	/// </summary>
	private IEnumerator checkBoardIfAnyHintExist()
	{
		GameObject secondElement = null;
		isHintAvailable = false;
		for (int initialRow = 0; initialRow<maxRow; initialRow++) {
			for(int initialCol = 0;initialCol<maxCol;initialCol++)
			{
				// Each start cell begins a fresh candidate list that holds only itself.
				hintArray.Clear();
				hintArray.Add(gridBoxArray[initialRow,initialCol]);
				int second_no = 1;
				int third_no = 1;
				bool isNewSecond = true;
				while(true)
				{
					int hintCounter;
					// When moving to a new second cell, the list is trimmed back to the start cell
					// and the third-cell search restarts at 1.
					if(isNewSecond)
					{
						third_no = 1;
						hintCounter=hintArray.Count-1;
						while(hintCounter>0)
						{
							hintArray.RemoveAt(hintCounter);
							hintCounter--;
						}

						bool isSecondFound = true;
						// Second-cell order: right, left, up, down, down-right, up-left,
						// down-left, up-right. Directions that leave the grid are skipped.
						switch (second_no)
						{
							case 1:
								if(initialCol+1<maxCol)
								{
									hintArray.Add(gridBoxArray[initialRow,initialCol+1]);
									secondElement=gridBoxArray[initialRow,initialCol+1];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							case 2:
								if(initialCol-1>=0)
								{
									hintArray.Add(gridBoxArray[initialRow,initialCol-1]);
									secondElement=gridBoxArray[initialRow,initialCol-1];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							case 3:
								if(initialRow-1>=0)
								{
									hintArray.Add(gridBoxArray[initialRow-1,initialCol]);
									secondElement=gridBoxArray[initialRow-1,initialCol];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							case 4:
								if(initialRow+1<maxRow)
								{
									hintArray.Add(gridBoxArray[initialRow+1,initialCol]);
									secondElement=gridBoxArray[initialRow+1,initialCol];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							case 5:
								if(initialRow+1<maxRow && initialCol+1<maxCol)
								{
									hintArray.Add(gridBoxArray[initialRow+1,initialCol+1]);
									secondElement=gridBoxArray[initialRow+1,initialCol+1];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							case 6:
								if(initialRow-1>=0 && initialCol-1>=0)
								{
									hintArray.Add(gridBoxArray[initialRow-1,initialCol-1]);
									secondElement=gridBoxArray[initialRow-1,initialCol-1];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							case 7:
								if(initialRow+1<maxRow && initialCol-1>=0)
								{
									hintArray.Add(gridBoxArray[initialRow+1,initialCol-1]);
									secondElement=gridBoxArray[initialRow+1,initialCol-1];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							case 8:
								if(initialRow-1>=0 && initialCol+1<maxCol)
								{
									hintArray.Add(gridBoxArray[initialRow-1,initialCol+1]);
									secondElement=gridBoxArray[initialRow-1,initialCol+1];
								}
								else
								{
									isSecondFound = false;
								}
								break;
							default:
								break;
						}
						// When the eighth direction also falls outside the grid, this start cell
						// is abandoned with an empty list.
						if(!isSecondFound)
						{
							if(second_no==8)
							{
								hintArray.Clear();
								break;
							}
							second_no++;
							continue;
						}
						isNewSecond = false;
					}

					// Keeps the start and second cells and drops the previous third candidate.
					hintCounter=hintArray.Count-1;
					while(hintCounter>1)
					{
						hintArray.RemoveAt(hintCounter);
						hintCounter--;
					}
					bool isThirdFound = true;
					if(secondElement)
					{
						// Third-cell cases use the same eight directions, measured from the second
						// cell's stored row and col. The Contains test keeps the path from reusing
						// the start cell.
						switch(third_no)
						{
							case 1:
								if(secondElement.GetComponent<GridCellScript>().col+1<maxCol && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row,secondElement.GetComponent<GridCellScript>().col+1]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row,secondElement.GetComponent<GridCellScript>().col+1]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							case 2:
								if(secondElement.GetComponent<GridCellScript>().col-1 >=0 && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row,secondElement.GetComponent<GridCellScript>().col-1]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row,secondElement.GetComponent<GridCellScript>().col-1]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							case 3:
								if(secondElement.GetComponent<GridCellScript>().row+1<maxRow && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row+1,secondElement.GetComponent<GridCellScript>().col]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row+1,secondElement.GetComponent<GridCellScript>().col]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							case 4:
								if(secondElement.GetComponent<GridCellScript>().row-1 >=0 && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row-1,secondElement.GetComponent<GridCellScript>().col]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row-1,secondElement.GetComponent<GridCellScript>().col]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							case 5:
								if(secondElement.GetComponent<GridCellScript>().row+1<maxRow && secondElement.GetComponent<GridCellScript>().col+1 <maxCol && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row+1,secondElement.GetComponent<GridCellScript>().col+1]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row+1,secondElement.GetComponent<GridCellScript>().col+1]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							case 6:
								if(secondElement.GetComponent<GridCellScript>().row-1 >=0 && secondElement.GetComponent<GridCellScript>().col-1 >=0 && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row-1,secondElement.GetComponent<GridCellScript>().col-1]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row-1,secondElement.GetComponent<GridCellScript>().col-1]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							case 7:
								if(secondElement.GetComponent<GridCellScript>().row+1<maxRow && secondElement.GetComponent<GridCellScript>().col-1>=0 && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row+1,secondElement.GetComponent<GridCellScript>().col-1]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row+1,secondElement.GetComponent<GridCellScript>().col-1]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							case 8:
								if(secondElement.GetComponent<GridCellScript>().row-1>=0 && secondElement.GetComponent<GridCellScript>().col+1<maxCol && !hintArray.Contains(gridBoxArray[secondElement.GetComponent<GridCellScript>().row-1,secondElement.GetComponent<GridCellScript>().col+1]))
								{
									hintArray.Add(gridBoxArray[secondElement.GetComponent<GridCellScript>().row-1,secondElement.GetComponent<GridCellScript>().col+1]);
								}
								else
								{
									isThirdFound = false;
								}
								break;
							default:
								break;
						}
					}
					// Looks up only a complete three-cell path.
					if(isThirdFound && hintArray.Count==3)
					{
						string hintWord=string.Empty;
						for(int index=0;index<hintArray.Count;index++)
						{
							hintWord=hintWord+hintArray[index].transform.GetChild(0).GetComponent<LetterScript>().character;
						}
						hintWord=hintWord.ToLower();
						for (int request=0; request<dictionary.Length; request++) {
							if(dictionary[request].Trim().Equals(hintWord))
							{
								isHintAvailable=true;
								print(hintWord);
								isHintRunning=true;
								for(int count=0;count<hintArray.Count;count++)
								{
									yield return new WaitForSeconds(0.3f);
									hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().isSelected= true;
									hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
								}
								yield return new WaitForSeconds(1.5f);
								isHintRunning=false;
								for(int count=0;count<hintArray.Count;count++)
								{
									hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().isSelected= false;
									hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(hintArray[count].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
								}
								// Clears other pending timers, starts a fresh hintCaller and ends
								// the search, leaving this word in hintArray.
								coroutineStoper();
								StartCoroutine(hintCaller());
								yield break;
							}
						}
						// This is reached only when no entry matched, since a match ends the
						// coroutine, so the loop moves on to the next third cell.
						if(!isHintAvailable)
						{
							isThirdFound = false;
						}
					}
					// Advances third_no first. After the eighth it advances second_no and starts
					// over with a new second cell, and after the eighth second cell it clears the
					// list and moves to the next start cell.
					if(!isThirdFound)
					{
						if(third_no==8)
						{
							if(second_no==8)
							{
								hintArray.Clear();
								break;
							}
							second_no++;
							isNewSecond = true;
							continue;
						}
						third_no++;
						continue;
					}
					break;
				}

			}
		}
	}

	/// <summary>
	/// Fills the top noOfNewBox cells of column colNum. For 3, the new letters are parented to rows
	/// 2, 1 and 0. Each spawns at that column's x and y 1.4 and drops to its cell in 0.3 s with an
	/// elastic ease. The spawn x is read from row 1, so the grid needs at least two rows.
	/// </summary>
	public void generateNewBox(int noOfNewBox, int colNum)
	{
		for(int i=noOfNewBox;i>0;i--)
		{
			GameObject tempNewBox =Instantiate(newBoxPrefab,new Vector3(gridBoxArray[1,colNum].transform.position.x,1.4f,0.0f), newBoxPrefab.transform.rotation) as GameObject;
			// The int range gives 1 to 99, and the 16 multiples of 6 among them give roughly a 16%
			// chance of the power sprite outside the power phase.
			int adderForNormalSprite = UnityEngine.Random.Range(1,100);
			if(isBoxPowerOn)
			{
				tempNewBox.GetComponent<LetterScript>().isNormalSprite=false;
			}
			else if(adderForNormalSprite%6==0)
			{
				tempNewBox.GetComponent<LetterScript>().isNormalSprite=false;
			}
			// The upper bound is excluded, so the codes run from 65 to 89 before Convert.ToChar
			// turns them into the letter.
			int random = UnityEngine.Random.Range(65,90);
			tempNewBox.GetComponent<LetterScript>().character = System.Convert.ToChar(random);
			tempNewBox.transform.GetChild(0).GetComponent<TextMesh>().text=tempNewBox.GetComponent<LetterScript>().character+string.Empty;
			tempNewBox.transform.parent = gridBoxArray[i-1,colNum].transform;
			LeanTween.moveY (tempNewBox, gridBoxArray [i - 1, colNum].transform.position.y, 0.3f).setEase(LeanTweenType.easeOutElastic);
		}
	}

	/// <summary>
	/// Arms a column explosion for the next touched cell and spends one charge. It does nothing
	/// with no charges or when one is already armed.
	/// </summary>
	public void explodeColumnHandler()
	{
			if (GameManager.getNumOfColExplode () > 0 && !isExplodeColumn) {
				isExplodeColumn = true;
				GameManager.setNumOfColExplode(GameManager.getNumOfColExplode()-1);
			} 
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame. The refill adds each new letter after the old
	/// one, so from the next frame the new letter is child 0. Nothing is scored, and the hint timer
	/// restarts.
	/// </summary>
	public void explodeColumn(GameObject gameObj)
	{
		for (int i=0; i<maxRow; i++) {
						Destroy (gridBoxArray [i, gameObj.GetComponent<GridCellScript> ().col].transform.GetChild (0).gameObject);
				}
		generateNewBox (maxRow, gameObj.GetComponent<GridCellScript> ().col);
		isHintNeeded = true;
		StartCoroutine (hintCaller ());
	}

	/// <summary>
	/// Arms a row explosion for the next touched cell and spends one charge. It does nothing with
	/// no charges or when one is already armed.
	/// </summary>
	public void explodeRowHandler()
	{
			if(GameManager.getNumOfRowExplode() >0 && !isExplodeRow)
			{
				isExplodeRow = true;
				GameManager.setNumOfRowExplode (GameManager.getNumOfRowExplode () - 1);
			}
		
	}

	/// <summary>
	/// Removes the touched row's letters and then uses the same flag, shift and reset sequence as a
	/// found word. Each cell of the row is flagged isDestroy, its column's manager is asked to
	/// shift and refill, and the flags and managers are then reset.
	/// </summary>
	public void explodeRow(GameObject gameObj)
	{
		
		for (int i=0; i<maxCol; i++) {
			Destroy (gridBoxArray [gameObj.GetComponent<GridCellScript> ().row,i].transform.GetChild (0).gameObject);
		}

		for (int i=0; i<maxCol; i++) {
			gridBoxArray [gameObj.GetComponent<GridCellScript> ().row,i].GetComponent<GridCellScript> ().isDestroy = true;
			checkAndMoveColumn (gridBoxArray [gameObj.GetComponent<GridCellScript> ().row,i].GetComponent<GridCellScript> ().col);

		}
		for (int i=0; i<maxCol; i++) {
			gridBoxArray [gameObj.GetComponent<GridCellScript> ().row,i].GetComponent<GridCellScript> ().isDestroy = false;
			gridBoxArray [gameObj.GetComponent<GridCellScript> ().row,i].GetComponent<GridCellScript> ().moveCount=0;
		}
		for (int colCount=1; colCount<=maxCol; colCount++) {
						columns [colCount - 1].resetVariables ();
		}
	}

	//shuffle the box
	public void makeShuffle()
	{
		// Shuffles are unlimited in endless mode; in other modes each one uses up a stored charge,
		// unless callShuffle would refuse it (power phase or another shuffle running).
		if (Application.loadedLevelName.Equals ("EndlessGameScene")) {
			StartCoroutine (callShuffle ());	
		} else if (GameManager.getNumOfShuffle () > 0 && !isPlayPowerAnimation && !isShufflestart) {
			StartCoroutine (callShuffle ());
			GameManager.setNumOfShuffle(GameManager.getNumOfShuffle()-1);
		}
	}

	/// <summary>
	/// Replaces every letter with a new random letter that flies from the origin to its cell with a
	/// shaking spin over one second, keeping the power sprite where the old letter had it. The
	/// isShufflestart flag blocks a second shuffle meanwhile and keeps coroutineStoper from
	/// cancelling this coroutine.
	/// </summary>
	IEnumerator callShuffle()
	{
		if (!isPlayPowerAnimation && !isShufflestart) {
			isShufflestart = true;
			if(isHintNeeded)
			{
				isHintNeeded = false;
				coroutineStoper();
				// The letters change, so the stored hint no longer spells a word.
				hintArray.Clear();
			}
			for(int row=0;row<maxRow;row++)
			{
				for(int col=0;col<maxCol;col++)
				{
					Destroy(gridBoxArray[row,col].transform.GetChild(0).gameObject);
					GameObject newBox =Instantiate(newBoxPrefab,new Vector3(0,0,0),newBoxPrefab.transform.rotation) as GameObject;
					// Destroy is deferred, so the old letter is still child 0 here and its sprite
					// state can be copied after the Destroy call.
					if(!gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().isNormalSprite)
					{
						newBox.GetComponent<LetterScript>().isNormalSprite=false;
					}
					int random = UnityEngine.Random.Range(65,90);
					newBox.GetComponent<LetterScript>().character = System.Convert.ToChar(random);
					newBox.transform.GetChild(0).GetComponent<TextMesh>().text=newBox.GetComponent<LetterScript>().character+string.Empty;
					newBox.transform.parent = gridBoxArray[row,col].transform;
					LeanTween.move(newBox ,new Vector3(gridBoxArray[row,col].transform.position.x,gridBoxArray[row,col].transform.position.y,0),1.0f).setEase(LeanTweenType.easeOutElastic); 
					LeanTween.rotateZ(newBox,180,1.0f).setEase(LeanTweenType.easeShake);
				}
			}
			// Matches the one-second move tween before the highlight cleanup and the hint restart.
			yield return new WaitForSeconds(1.0f);
			for(int row=0;row<maxRow;row++)
			{
				for(int col=0;col<maxCol;col++)
				{
					if(gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().isNormalSprite)
					{
						gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().isSelected = false;
						gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
					}
				}
			}
			isShufflestart = false;
			// Stops the idle hint timer before starting a new one, sparing a power phase or move
			// banner that began meanwhile.
			coroutineStoper();
			isHintNeeded = true;
			StartCoroutine (hintCaller ());
		}
	}

	/// <summary>
	/// Unhighlights every cell and refreshes its colour. Update calls it on each released frame
	/// unless a hint is showing.
	/// </summary>
	public void removeBoxSelection()
	{
		for (int row=0; row<maxRow; row++) {
			for(int col=0;col<maxCol;col++)
			{
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().isSelected=false;
				gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().updateSpritColor(gridBoxArray[row,col].transform.GetChild(0).GetComponent<LetterScript>().sprit_color);
			}
		}
	}
}
