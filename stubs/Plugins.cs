// Stand-ins for the plug-ins the scripts call: NGUI's widgets, the ad services, the phone's share
// sheet, the waypoint mover and the scene fader. No service is reached and nothing is drawn.
using UnityEngine;

// NGUI: only the members the scripts set.
public class UILabel : MonoBehaviour { public string text; }
public class UITexture : MonoBehaviour { public Texture mainTexture; }

// Ad services: prints which ad would show.
public static class AdsManager
{
	public static void ShowBanner() { Debug.Log("ad: banner shown"); }
	public static void HideBanner() { Debug.Log("ad: banner hidden"); }
	public static void ShowAdmobInterstitial() { Debug.Log("ad: AdMob interstitial"); }
	public static void ShowHeyzapInterstitial() { Debug.Log("ad: Heyzap interstitial"); }
	public static void ShowLeadboltInterstial() { Debug.Log("ad: Leadbolt interstitial"); }
}

// The phone's share sheet: prints what is shared.
public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Debug.Log("share: " + title + " " + url); }
}

// Waypoint plug-in: a path in the scene, and the mover that follows one (it does not move here).
public class PathManager : MonoBehaviour { }
public class iMove : MonoBehaviour { public PathManager pathContainer; }

// Scene-fade plug-in: loads the scene at once; no fade is drawn.
public static class Initiate
{
	public static void Fade(string scene, Color col, float damp) { Application.LoadLevel(scene); }
}
