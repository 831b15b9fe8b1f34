/// <summary>
/// The player's input; HUDManager finds it by this name.
/// </summary>
public class PlayerControllerMobile : vp_FPInput
{
}
