// Stand-in for NGUI's widgets that the game uses: a label's text and colour, a 2D sprite's image
// and size, and a button message that forwards a tap (OnClick) to its target.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color;
}

public class UI2DSprite : MonoBehaviour
{
	public Sprite sprite2D;
	public int width = 100, height = 100;
}

/// <summary>On a tap, sends functionName to target (its own object when none) with the tapped object.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		(target ?? gameObject).SendMessage(functionName, gameObject);
	}
}
