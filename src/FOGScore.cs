/// <summary>
/// A score, as ScoresCallback receives it.
/// </summary>
public class FOGScore
{
}
