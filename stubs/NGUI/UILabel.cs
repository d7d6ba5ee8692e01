// Stand-in for NGUI: a text label.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow }

	public string text = "";
	public Effect effectStyle;
	public Color effectColor = Color.black;
}
