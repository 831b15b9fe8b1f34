// Stand-in for the NGUI widget kit's TweenPosition: slides a widget; see UITweener.
public class TweenPosition : UITweener
{
}
