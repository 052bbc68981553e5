/*
 * Counts a shared clock down from 60, one second per coroutine step, plays a warning sound at 10,
 * and calls gameOver at zero.
 */
using UnityEngine;
using System.Collections;


public class TimerScript : MonoBehaviour {
	
	public static int timeCount = 60;

	private AudioSource audio;

	public static TimerScript instance;

	void Start () {
		instance = this;
		audio = gameObject.GetComponent<AudioSource> ();
		audio.Stop();
		timeCount = 60;
		StartCoroutine( startTimer () );
	}

	void Update()
	{
		// Stops the warning sound if the count is raised above 10 after it started.
		if(timeCount > 10 && audio.isPlaying)
		{
			audio.Stop();
		}
	}
	
	IEnumerator startTimer () {
		yield return new WaitForSeconds (1);
		timeCount--;
		
		if(timeCount == 10 && GameManager.isSoundOn())
		{
			audio.PlayDelayed(0f);
		}
		
		if (timeCount <= 0) {
			GameObject.Find("Main Camera").GetComponent<GeneralFunctions>().gameOver();
		} else if(!GameManager.isGamePaused && !GameManager.isAnyPopupDiaply) {
			// Pausing or a popup ends the chain, so afterPauseStartTimer must restart it; calling
			// that while a chain runs adds a second, doubling the rate.
			StartCoroutine( startTimer () );
		}
	}
	
	public void afterPauseStartTimer () {
		StartCoroutine( startTimer () );
	}
}
