/*
 * Holds a pause flag in one static field shared across scenes.
 */
using UnityEngine;

public class GameLogicMobile : MonoBehaviour
{
	public static bool isPaused;
}
