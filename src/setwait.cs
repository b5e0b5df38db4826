/// <summary>
/// Sizes and centres the attached GUIText from the screen size at start, then shows a no-connection
/// message only when the device reports no network reachability.
/// </summary>
[System.Serializable]
public class setwait : UnityEngine.MonoBehaviour {
	public setwait() {
	}
	public virtual void Start() {
		UnityEngine.GUIText loctxt = (UnityEngine.GUIText)GetComponent("GUIText");
		// Integer division, so a screen 1080 pixels tall gives font size 54.
		loctxt.fontSize = UnityEngine.Screen.height / 20;
		UnityEngine.Vector2 offset = loctxt.pixelOffset;
		offset.x = UnityEngine.Screen.width / 2;
		offset.y = UnityEngine.Screen.height / 2;
		// Vector2 is a struct, so the edited copy must be assigned back for the new offset to take
		// effect.
		loctxt.pixelOffset = offset;
		// The message shows only when the device cannot reach any network.
		if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable) {
			return;
		}
		loctxt.text = "No Internet Connection";
	}
	public virtual void Main() {
	}
}
