// Stand-in for NGUI's UILabel, which is not here: only its text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
