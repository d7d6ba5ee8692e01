// Stand-in for NGUI: a sprite from an atlas (no art).
public class UISprite : UIWidget
{
}
