using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state: the level, the pause, the scene's objects, the ad
// singleton.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a freshly loaded level 2 with its scene built, not yet started, and reads
// what the engine and the plug-in print.
public abstract class SceneTest
{
	protected readonly StringWriter output = new StringWriter();
	protected readonly LevelScene scene;

	protected SceneTest()
	{
		Console.SetOut(output);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.LoadLevel(2);
		scene = new LevelScene();
	}
}
