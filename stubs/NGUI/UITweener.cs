// Stand-in for the NGUI widget kit's UITweener: keeps the direction it last played and does not
// animate.
using UnityEngine;

public class UITweener : MonoBehaviour
{
	public float duration = 1f;

	// 1 after PlayForward, -1 after PlayReverse, 0 before either.
	public int direction { get; private set; }

	public void PlayForward()
	{
		direction = 1;
	}

	public void PlayReverse()
	{
		direction = -1;
	}

	// Nothing animates, so there is nothing to rewind.
	public void ResetToBeginning()
	{
	}
}
