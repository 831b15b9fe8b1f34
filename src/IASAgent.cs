using UnityEngine;

using Melderex.Enums;

public class IASAgent : MonoBehaviour
{
	public delegate void OnMessageHandler();
	#region AdRecieved Event
	/// <summary>
	/// Handlers are static, so they outlive any one agent; subscribers must remove themselves or
	/// they stay referenced.
	/// </summary>
	public static event OnMessageHandler OnAdRecieved
	{
		add
		{
			onAdRecieved += value;
		}
		remove
		{
			onAdRecieved -= value;
		}
	}

	private static event OnMessageHandler onAdRecieved;
	/// <summary>
	/// Raises the event only when at least one handler is attached, since invoking a null delegate
	/// would throw.
	/// </summary>
	private void AdRecieved()
	{
		if(onAdRecieved != null)
		{
			onAdRecieved ();
		}
	}
	#endregion

	#region Shown Event
	public static event OnMessageHandler OnAdShown
	{
		add
		{
			onAdShown += value;
		}
		remove
		{
			onAdShown -= value;
		}
	}

	private static event OnMessageHandler onAdShown;

	private void AdShown()
	{
		if(onAdShown != null)
		{
			onAdShown();
		}
	}
	#endregion

	#region Hidden Event
	public static event OnMessageHandler OnAdHidden
	{
		add
		{
			onAdHidden += value;
		}
		remove
		{
			onAdHidden -= value;
		}
	}

	private static event OnMessageHandler onAdHidden;

	private void AdHidden()
	{
		if(onAdHidden != null)
		{
			onAdHidden();
		}
	}
	#endregion

	#region Singleton helpers
	/// <summary>
	/// A convenient wrapper for the DontDestroyOnLoad() which prevents you from retaining more than one instance.
	/// </summary>
	/// <param name="go"> gameObject that you wish to retain </param>
	// Retains any object in memory by using DontDestroyOnLoad(), but only if there wasn't already an instance of the object retained in memory.
	public static void RetainObject(ref bool instanceFound, GameObject go)
	{
		if(go == null) // If the gameObject is invalid, return without warning
		{
			return;
		}
		if(instanceFound == true) // If an instance of the object was already found
		{
			// Only the duplicate is destroyed; the retained first object keeps running across
			// scene loads.
			Destroy(go); // Make sure we eliminate the redundant object
			return; // And exit the method, as the redundant object is now history
		}
		DontDestroyOnLoad(go); // Retain the first instance, since it is till the solitary one in existence
		instanceFound = true; // This will preemt any other instance attempting to retain itself in memory
	}
	#endregion

	[SerializeField]
	private bool m_autoLoadAd;

	[SerializeField]
	private Position m_adPosition;

	[SerializeField]
	private Platform m_platform;

	[SerializeField]
	private Vector2 m_offset;

	/// <summary>
	/// The application store identifier, also known as the Bundle ID
	/// </summary>
	[SerializeField]
	private string m_appStoreId;

	private AndroidJavaObject m_iasPlugin;
	
	/// <summary>
	/// Init runs before LoadAd so the store is set before an ad is requested; with None, loading
	/// still runs.
	/// </summary>
	private void Awake()
	{
		/// Setup the platform
		if(m_platform != Platform.None)
			InHouseAd.Instance.Init(m_platform);
		/// Setup feature
		if(m_autoLoadAd)
			InHouseAd.Instance.LoadAd(m_adPosition, false, (int)m_offset.x, (int)m_offset.y);
	}
}
