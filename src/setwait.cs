[System.Serializable] public class setwait : UnityEngine.MonoBehaviour {
public setwait() {
}
public virtual void Start() {
UnityEngine.GUIText x= ((UnityEngine.GUIText) ((UnityEngine.Component) this).GetComponent("GUIText"));
// On a 1080-pixel-high screen this gives a font size of 54.
x.fontSize = (UnityEngine.Screen.height / 20);
int y= (UnityEngine.Screen.width / 2);
UnityEngine.Vector2 horizontalOffset = x.pixelOffset;
int centerY;
UnityEngine.Vector2 verticalOffset;
float offsetX;
horizontalOffset.x =(      offsetX = y)
;
UnityEngine.Vector2 appliedHorizontal;
x.pixelOffset = appliedHorizontal = horizontalOffset;
centerY = (UnityEngine.Screen.height / 2);
verticalOffset = x.pixelOffset;
float offsetY;
verticalOffset.y =(      offsetY = centerY)
;
UnityEngine.Vector2 appliedVertical;
x.pixelOffset = appliedVertical = verticalOffset;
// The message shows only when the device cannot reach any network.
if ((UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)) {
return;
};
x.text = "No Internet Connection";
}
public virtual void Main() {
}
}
