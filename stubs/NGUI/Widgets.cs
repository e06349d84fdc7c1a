// Stand-in for NGUI's widgets and tweens: panels, sprites and labels, and the alpha fade the menus and HUD play.
using UnityEngine;

public class UIPanel : MonoBehaviour { }

public class UISprite : MonoBehaviour { }

public class UILabel : MonoBehaviour
{
	public string text;
}

// Fades value toward 1 (forward) or 0 (reverse) over duration seconds of unscaled time; playing again goes on from where it is.
public class TweenAlpha : MonoBehaviour
{
	public float value;
	public float duration = 1f;
	int direction;

	public void PlayForward () { direction = 1; }
	public void PlayReverse () { direction = -1; }

	void Update ()
	{
		value = Mathf.Clamp(value + direction * Time.unscaledDeltaTime / duration, 0f, 1f);
	}
}

public static class NGUITools
{
	// Both ends are included.
	public static int RandomRange (int min, int max) { return Random.Range(min, max + 1); }
}
