// Ad network stand-in (not the ad network): the component on GeneralFunctions.adObj. An ad that
// starts prints "ad shown".
using UnityEngine;

public class FullscreenAd : MonoBehaviour {
	void Start () {
		print("ad shown");
	}
}
