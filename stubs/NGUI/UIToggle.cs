// Stand-in for NGUI: a check box.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public bool value;
}
