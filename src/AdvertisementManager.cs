/*
 * Sets up a bottom-centred vertical banner ad through AdvertisementHandler, with slide-in-left
 * entry, fade-out exit and low debug output, then turns ads on and shows them.
 */
using UnityEngine;

public class AdvertisementManager : MonoBehaviour {
	void Start () {
		
		Debug.Log("Unity Calling Start");
		AdvertisementHandler.Instantiate(
			"YOUR_AD_UNIT_ID",
			AdvertisementHandler.AdvSize.BANNER,
			AdvertisementHandler.AdvOrientation.VERTICAL, 
			AdvertisementHandler.Position.BOTTOM,
			AdvertisementHandler.Position.CENTER_HORIZONTAL,
			false,
			AdvertisementHandler.AnimationInType.SLIDE_IN_LEFT,
			AdvertisementHandler.AnimationOutType.FADE_OUT,
			AdvertisementHandler.LevelOfDebug.LOW
			);
		
		// Both calls follow Instantiate, in this order, once per Start.
		AdvertisementHandler.EnableAds();
		AdvertisementHandler.ShowAds();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
