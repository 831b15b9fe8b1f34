// Stand-in for the first-person-controller kit's vp_Value: a value the player's events share.
public class vp_Value<V>
{
	private V m_value;

	public V Get()
	{
		return m_value;
	}

	public void Set(V value)
	{
		m_value = value;
	}
}
