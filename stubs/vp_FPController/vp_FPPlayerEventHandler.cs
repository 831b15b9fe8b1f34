// Stand-in for the first-person-controller kit's vp_FPPlayerEventHandler: the player's events.
public class vp_FPPlayerEventHandler
{
	public vp_Value<bool> Pause = new vp_Value<bool>();
}
