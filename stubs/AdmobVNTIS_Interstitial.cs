// Stand-in for the AdMob interstitial ad plug-in (an ad service): shows no ad and reports that one
// was asked for.
using UnityEngine;

public class AdmobVNTIS_Interstitial
{
	public void showInterstitial() { Engine.Report("interstitial requested (no ad shown)"); }
}
