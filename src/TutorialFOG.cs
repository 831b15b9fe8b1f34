/*
 * Two static flags that follow whether each menu is open.
 */
using UnityEngine;

public class TutorialFOG : MonoBehaviour
{
	public static bool weaponMenuTouched;
	public static bool statsMenuTouched;
}
