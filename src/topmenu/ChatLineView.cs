using UnityEngine;

/// <summary>
/// Chat line component that holds one public flag, isIconOnly.
/// </summary>
public class ChatLineView : MonoBehaviour {
	public bool isIconOnly;
}
