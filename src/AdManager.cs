using UnityEngine;

public class AdManager : MonoBehaviour
{
	public string moreGamesUrl;

	/// <summary>
	/// Shows the loaded in-house ad, then hands on to onAdClosed, which loads the next scene.
	/// </summary>
	public void ShowAd(System.Action onAdClosed)
	{
		InHouseAd.Instance.ShowAd();
		onAdClosed();
	}

	public void MoreGamesBtnClicked()
	{
		Application.OpenURL(moreGamesUrl);
	}
}
