// Stand-in for the ad service: there is no ad network, so each call prints what it would show or hide.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public void showInterstitial () {
		print ("show VNTIS interstitial");
	}
}

public class AdmobMIRETRA_Interstitial : MonoBehaviour {
	public void showInterstitial () {
		print ("show MIRETRA interstitial");
	}
}

public class Share {
	public static void HideAllAds () {
		MonoBehaviour.print ("hide all ads");
	}
}
