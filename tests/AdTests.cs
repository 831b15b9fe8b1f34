/*
 * Checks the ad agent and the ad singleton by reading what the plug-in bridge prints to the
 * captured output. It covers which platform settings reach the plug-in, which calls arrive and in
 * what order, how ad events reach handlers, and which object outlives a level load. Each test
 * begins on a desktop platform, so Android must be set before the agent wakes.
 */
using Melderex.Enums;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
	/// <summary>
	/// Every printed line of a plug-in call begins with this class name.
	/// </summary>
	private const string Plugin = "com.melderex.inhousead.Advert";

	private void AgentAwake()
	{
		// Only the agent's object wakes, so no other component adds output.
		scene.adAgent.gameObject.SendMessage("Awake");
	}

	[Fact]
	public void AgentOnAndroidCreatesThePluginAndLoadsAnAd()
	{
		Application.platform = RuntimePlatform.Android;
		AgentAwake();
		// EndsWith is used because the output already holds the level-load line written when the
		// test started.
		Assert.EndsWith("new " + Plugin + "(3)\n" + Plugin + ".loadAd(7, False, 10, 20)\n", output.ToString());
	}

	[Fact]
	public void AgentWithPlatformNoneCreatesNoPlugin()
	{
		Application.platform = RuntimePlatform.Android;
		LevelScene.SetField(scene.adAgent, "m_platform", Platform.None);
		// Auto-load is also turned off, so neither setup nor a load can reach the plug-in.
		LevelScene.SetField(scene.adAgent, "m_autoLoadAd", false);
		AgentAwake();
		Assert.DoesNotContain(Plugin, output.ToString());
	}

	[Fact]
	public void AgentOffAndroidReachesNoPlugin()
	{
		// The platform is still the desktop one, so even a full Awake, Start and Update leaves the
		// plug-in untouched.
		scene.Start();
		Assert.DoesNotContain(Plugin, output.ToString());
	}

	[Fact]
	public void InHouseAdPassesItsCallsToThePluginAndDisposesItOnce()
	{
		Application.platform = RuntimePlatform.Android;
		InHouseAd.Instance.Init(Platform.Amazon);
		InHouseAd.Instance.LoadAd(Position.TopRight, "ad7", true, 4, 5);
		InHouseAd.Instance.ShowAd();
		InHouseAd.Instance.HideAd();
		InHouseAd.Instance.Dispose();
		// The second Dispose must print nothing, since the expected output ends in a single
		// "disposed" line.
		InHouseAd.Instance.Dispose();
		Assert.EndsWith("new " + Plugin + "(2)\n" + Plugin + ".loadAd(ad7, True, 2, 4, 5)\n" + Plugin + ".showAd()\n"
			+ Plugin + ".hideAd()\n" + Plugin + " disposed\n", output.ToString());
	}

	[Fact]
	public void AdEventsRunTheirHandlersUntilRemoved()
	{
		string[] messages = { "AdRecieved", "AdShown", "AdHidden" };
		int calls = 0;
		// One handler counts all three events. The three messages make 3 calls, and after removal
		// the count stays at 3.
		IASAgent.OnMessageHandler handler = () => calls++;
		IASAgent.OnAdRecieved += handler;
		IASAgent.OnAdShown += handler;
		IASAgent.OnAdHidden += handler;
		foreach (string message in messages)
		{
			scene.adAgent.gameObject.SendMessage(message);
		}
		Assert.Equal(3, calls);
		IASAgent.OnAdRecieved -= handler;
		IASAgent.OnAdShown -= handler;
		IASAgent.OnAdHidden -= handler;
		foreach (string message in messages)
		{
			scene.adAgent.gameObject.SendMessage(message);
		}
		Assert.Equal(3, calls);
	}

	[Fact]
	public void RetainObjectKeepsOnlyTheFirst()
	{
		bool instanceFound = false;
		// A null object does not count as found.
		IASAgent.RetainObject(ref instanceFound, null);
		Assert.False(instanceFound);
		GameObject first = new GameObject();
		GameObject second = new GameObject();
		IASAgent.RetainObject(ref instanceFound, first);
		IASAgent.RetainObject(ref instanceFound, second);
		// The second object is destroyed at once because an instance was already kept; the bool
		// conversion is false for destroyed objects.
		Assert.False(second);
		// The load destroys every object that was not kept, so first surviving it shows
		// RetainObject kept it.
		Application.LoadLevel(1);
		Assert.True(first);
		// Kept objects stay in the static live list, so first is destroyed here to keep it out of
		// later tests' FindObjectOfType.
		Object.Destroy(first);
	}
}
