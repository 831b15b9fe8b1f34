// Stand-in for the NGUI widget kit's UILabel: a text on screen; nothing is drawn here.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
