// Stand-in for the first-person-controller kit's vp_SimpleHUD: on Start it asks the HUDManager
// for the labels it shows.
using UnityEngine;

public class vp_SimpleHUD : MonoBehaviour
{
	public UILabel[] weaponSlots;
	public UILabel healthLabel;
	public UILabel ammoLabel;
	public UISprite healthBar;

	void Start()
	{
		HUDManager hudManager = FindObjectOfType(typeof(HUDManager)) as HUDManager;
		hudManager.RegisterHUD(this);
	}
}
