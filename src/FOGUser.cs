/// <summary>
/// A user, as UserCallback receives it.
/// </summary>
public class FOGUser
{
}
