// Replacement of the NGUI user-interface library, not its code: the widgets that the game's scripts
// set, as plain components that hold their value. Nothing is drawn; the host prints the labels.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class UIButton : MonoBehaviour
{
	public string pressedSprite = "";
}
