// Stand-in for NGUI's UILabel, outside code that is not here: only the text that the label shows.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
