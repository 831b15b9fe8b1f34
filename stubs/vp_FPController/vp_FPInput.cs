// Stand-in for the first-person-controller kit's vp_FPInput: the player's input; keeps the
// weapon equipped.
using UnityEngine;

public class vp_FPInput : MonoBehaviour
{
	public vp_FPPlayerEventHandler Player = new vp_FPPlayerEventHandler();

	public int equippedWeapon { get; private set; }

	public void EquipWeapon1()
	{
		equippedWeapon = 1;
	}

	public void EquipWeapon2()
	{
		equippedWeapon = 2;
	}

	public void EquipWeapon3()
	{
		equippedWeapon = 3;
	}
}
