using System;
using UnityEngine;

public class InHouseAd : IDisposable
{
    private static class InstanceHolder
    {
        internal static readonly InHouseAd INSTANCE = new InHouseAd();
    }

    /// <summary>
    /// Singleton instance getter.
    /// </summary>
    public static InHouseAd Instance { get => InstanceHolder.INSTANCE; }

    /// <summary>
    /// The java class instance.
    /// </summary>
    private AndroidJavaObject m_plugin;

    private InHouseAd()
	{
	}

    /// <summary>
     /// Initialise the native plugin for the given platform
     /// </summary>
     /// <param name="platform">The platform the ads are served for</param>

    public void Init(Melderex.Enums.Platform platform)
	{
        // Elsewhere m_plugin stays null; every other method checks the platform before using it.
        if (Application.platform != RuntimePlatform.Android)
            return;
        else
            m_plugin = new AndroidJavaObject("com.melderex.inhousead.Advert",(int)platform);

    }

    /// <summary>
    /// Load an ad and display it
    /// </summary>
    /// <param name="position">The positon of the ad in the screen</param>
    /// <param name="hidden">Whether the ad is hidden by default</param>
    /// <param name="leftPadding">Padding from the left, in pixels</param>
    /// <param name="topPadding">Padding from the top, in pixels</param>
    public void LoadAd(Melderex.Enums.Position position, bool hidden = false, int leftPadding = 0, int topPadding = 0)
	{
		// On Android, Init must run first; otherwise m_plugin is null and this throws.
		if (Application.platform == RuntimePlatform.Android)
			m_plugin.Call("loadAd",  (int)position, hidden, leftPadding, topPadding);
	}

    /// <summary>
    /// Load an ad and display it
    /// </summary>
    /// <param name="id">Inhouse ad id</param>
    /// <param name="position">The positon of the ad in the screen</param>
    /// <param name="hidden">Whether the ad is hidden by default</param>
    /// <param name="leftPadding">Padding from the left, in pixels</param>
    /// <param name="topPadding">Padding from the top, in pixels</param>
    public void LoadAd(Melderex.Enums.Position position, string id, bool hidden = false, int leftPadding = 0, int topPadding = 0)
	{
		// Here id comes before hidden, then position, unlike the other overload; the native loadAd
		// is matched by these argument types, so keep this order.
		if (Application.platform == RuntimePlatform.Android)
			m_plugin.Call("loadAd", id,  hidden, (int)position, leftPadding, topPadding);
	}

	/// <summary>
	/// Display the ad that is currently loaded
	/// </summary>
	public void ShowAd()
	{
		if (Application.platform == RuntimePlatform.Android)
			m_plugin.Call("showAd");
	}
	
	/// <summary>
	/// Hide the current ad
	/// </summary>
	public void HideAd()
	{
		if (Application.platform == RuntimePlatform.Android)
			m_plugin.Call("hideAd");
	}


	~InHouseAd() { Dispose(false); }

	public void Dispose() 
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing)
	{
		// The finalizer passes false, so only an explicit Dispose releases the Java object;
		// nulling the field makes a repeat call a no-op.
		if(Application.platform == RuntimePlatform.Android && disposing && m_plugin != null)
		{
			m_plugin.Dispose();
			m_plugin = null;
		}
	}
}
