// Stand-in for NGUI: a sprite from an atlas, named only.
public class UISprite : UIWidget
{
	public string spriteName = "";
}
