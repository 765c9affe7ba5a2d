// A plain stand-in for NGUI, the Unity UI asset, written from the scripts' calls.
using UnityEngine;

/// <summary>
/// A plain class here, unlike NGUI's component.
/// </summary>
public class UILabel {
	public string text;
}

public class UIPanel : MonoBehaviour {
	public int depth;
}

public class UICamera {
	public static Camera currentCamera;
}

public static class NGUITools {
	public static void SetActive(GameObject go, bool state) => go.SetActive(state);
}
