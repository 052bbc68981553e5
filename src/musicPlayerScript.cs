/*
 * Keeps one music player alive across scenes: the first instance persists through scene loads,
 * later copies destroy themselves, and each frame it switches on the track object matching the
 * current scene, or turns every track off when sound is off.
 */
using UnityEngine;

public class musicPlayerScript : MonoBehaviour 
{
	public GameObject[] musicList;

	void Start () 
	{
		if(GameManager.isMusicObjectCreated)
		{
			Destroy(gameObject);
			return;
		}
		else
		{
			GameManager.isMusicObjectCreated = true;
			DontDestroyOnLoad (gameObject);
		}
		
		for (int i=0; i<musicList.Length; i++) 
		{
			musicList[i].SetActive(false);
		}

		if (GameManager.isSoundOn()) {
			musicList[0].SetActive(true);
		}
	}
	
	void Update () 
	{
		if (!GameManager.isSoundOn()) {
			for (int i=0; i<musicList.Length; i++) 
			{
				musicList[i].SetActive(false);
			}
		}else{
			
			// Index 0 is the home-scene track and index 1 serves all three game scenes; any other
			// scene keeps whichever track is active.
			if(Application.loadedLevelName.Equals("HomeScene") && (!musicList[0].activeSelf))
			{
				activeMusicOnIndex(0);
			}
			else if(Application.loadedLevelName.Equals("EndlessGameScene") || Application.loadedLevelName.Equals("MovedGameScene") || Application.loadedLevelName.Equals("TimedGameScene"))
			{
				if(!musicList[1].activeSelf){
					activeMusicOnIndex(1);
				}
			}
		}
	}
	
	void activeMusicOnIndex(int index){
		for (int i=0; i<musicList.Length; i++) 
		{
			musicList[i].SetActive(false);
		}
		
		musicList[index].SetActive(true);
	}
}
