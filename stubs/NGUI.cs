// A plain stand-in for the NGUI widget kit: only the members that the scripts call.
using UnityEngine;

public class UILabel : MonoBehaviour {
    public string text;
}

public class UISprite : MonoBehaviour {
    public float fillAmount;
}

public class UICamera {
    public static Vector2 lastTouchPosition;
}
