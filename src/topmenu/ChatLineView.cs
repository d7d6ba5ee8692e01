using UnityEngine;

// The chat line under the top menu; icon-only in the explore layout.
public class ChatLineView : MonoBehaviour {
	public bool isIconOnly;
}
