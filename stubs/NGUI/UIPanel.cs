// Stand-in for NGUI: a panel, the draw-order layer of its widgets.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public int depth;
}
