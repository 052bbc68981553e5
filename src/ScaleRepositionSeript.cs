/*
 * Stretches or moves this object once at start by the ratio of the main camera's aspect to 0.65,
 * so a layout built for that aspect follows wider or narrower screens.
 */
using UnityEngine;

public class ScaleRepositionSeript : MonoBehaviour {

	public bool isScalable;
	public bool isRepositionable;
	public bool isPosY;
	
	float scaleFactor;
	// Use this for initialization
	void Start () {
		
		// A 9:16 portrait screen (aspect 0.5625) gives about 0.865, shrinking x by roughly 13%.
		scaleFactor = Camera.main.aspect / 0.65f;

		if (isScalable) {
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x * scaleFactor,gameObject.transform.localScale.y,gameObject.transform.localScale.z);
		}

		if (isRepositionable) {
			if (isPosY) {
				// isPosY scales the y position as well; only x is ever scaled in localScale.
				gameObject.transform.position = new Vector3(gameObject.transform.position.x * scaleFactor,gameObject.transform.position.y * scaleFactor,gameObject.transform.position.z);

			} else {
				gameObject.transform.position = new Vector3(gameObject.transform.position.x * scaleFactor,gameObject.transform.position.y ,gameObject.transform.position.z);
			}
		}
	}
}
