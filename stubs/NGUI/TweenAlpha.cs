// Stand-in for the NGUI widget kit's TweenAlpha: fades a widget; see UITweener.
public class TweenAlpha : UITweener
{
}
