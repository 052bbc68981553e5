/*
 * Demonstrates LeanTween on a UI button. Four value tweens run together on start, each applying
 * its interpolated value in an onUpdate callback, followed by a move, a rotate, a scale and an
 * elastic rotate back queued by delay.
 */
using UnityEngine;

public class UIExampleCS : MonoBehaviour {
	public RectTransform button;
		
	void Start () {
		Debug.Log("For better examples unzip the 4.6_Examples folder!");
		// Every tween below uses the button, so setup stops here when it is unassigned.
		if(button==null){
			Debug.LogError("Button not assigned! Create a new button via Hierarchy->Create->UI->Button. Then assign it to the button variable");
			return;
		}

		LeanTween.value( button.gameObject, button.anchoredPosition, new Vector2(200,100), 1.0f).setOnUpdate( (Vector2 val)=>{
			button.anchoredPosition = val;
		});
		LeanTween.value( gameObject, 1.0f, 0.5f, 1.0f).setOnUpdate( (float volume)=>{
			Debug.Log("volume:"+volume);
		});
		LeanTween.value( gameObject, transform.position, transform.position+new Vector3(0,1,0), 1.0f).setOnUpdate( (Vector3 val)=>{
			transform.position = val;
		});
		LeanTween.value( gameObject, Color.red, Color.green, 1.0f).setOnUpdate( (Color val)=>{
			var img =button.gameObject.GetComponent( typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
			img.color = val;
		});

		// Delays of 1, 2, 3 and 4 seconds with 1 second durations make these four run one after
		// another.
		LeanTween.move( button, new Vector3(200,-100,0), 1.0f).setDelay(1.0f);
		LeanTween.rotateAround( button, Vector3.forward, 90.0f, 1.0f).setDelay(2.0f);
		LeanTween.scale( button, button.localScale*2.0f, 1.0f).setDelay(3.0f);


		LeanTween.rotateAround( button, Vector3.forward, -90.0f, 1.0f).setDelay(4.0f).setEase (LeanTweenType.easeInOutElastic );
	}

}
