// Small working replacement for NGUI, the UI library of the menus: panels and widgets with an
// alpha (0 hidden, 1 shown) and enabled, and the alpha tween that shows and hides them.
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public float alpha = 1;
}

public class UIPanel : UIRect { }

public class UISprite : UIRect { }

public class UILabel : UIRect
{
	public string text = "";
}

// Tweens the alpha of the panel or widget on its GameObject, forward to 1 and in reverse to 0.
// It takes no time, so like NGUI's tweens it works while timeScale is 0.
public class TweenAlpha : MonoBehaviour
{
	public void PlayForward()
	{
		GetComponent<UIRect>().alpha = 1;
	}

	public void PlayReverse()
	{
		GetComponent<UIRect>().alpha = 0;
	}
}
