using UnityEngine;

public class drawOnTouch : MonoBehaviour {
	
	private bool isMouseDown = false;
	private Vector3 startPos;
	
	// Line to be instantiated
	public GameObject lineObject;
	// Use this for initialization
	void Start () {
		//Instantiate line object at its start position
		lineObject = (GameObject) Instantiate (lineObject, new Vector3 (0f, 9f, lineObject.transform.position.z), lineObject.transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
		
		//Check if Mouse/ finger is pressed
		if(Input.GetMouseButtonDown(0))
		{
			isMouseDown = true;
			//get current mouse position
			startPos = Input.mousePosition;
			
		}
		
		//if mouse is down and finger/ mouse is not moved or still it will update mouse position
		if(isMouseDown && !GameManager.isGameOver)
		{
			//call drawRect to update position of line
			drawRect();
		}
		
		// Player leaves the touch, stop updating the line
		if(Input.GetMouseButtonUp(0))
		{
			isMouseDown = false;
		}
	}
	
	
	void drawRect()
	{			
		//Map mouse position vector is world position vector
		lineObject.transform.position = Camera.main.ScreenToWorldPoint (startPos);
		
		//we dont need line to change depth while mode is rotate
		lineObject.transform.position = new Vector3(lineObject.transform.position.x, lineObject.transform.position.y, -1f);
		
		//get direction of mouse is which side
		Vector3 direction = startPos - Input.mousePosition;
		float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
		
		//rotate line in the direction of mouse by using transofrm.rotation
		lineObject.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
		
		//update x scale of line that scale is continuously changed while mouse is updating
		lineObject.transform.localScale = new Vector3(direction.magnitude / 300, lineObject.transform.localScale.y, lineObject.transform.localScale.z);	
		lineObject.transform.localScale = new Vector3 (lineObject.transform.localScale.x, lineObject.transform.localScale.y, lineObject.transform.localScale.z);
	}
	
}
