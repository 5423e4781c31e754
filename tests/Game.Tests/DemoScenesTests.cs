using EasyMobile.Demo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DemoScenesTests
{
	[Fact]
	public void DemoHomeButtonLoadsTheSharingDemo()
	{
		// The game's BeforeSceneLoad rule (HelperUnits.LoadScene) sends any other first scene to
		// the init scene, so the demo home is reached by loading it once the game is up.
		GameHost.StartFresh("DemoHome");
		Engine.Run(3);
		Assert.Equal("SceneDev", GameHost.ActiveScene);
		SceneManager.LoadScene("DemoHome");
		Engine.Run(1);
		Assert.Equal("DemoHome", GameHost.ActiveScene);

		Engine.FindActive<DemoUtils>()[0].SharingDemo();
		Engine.Run(1);

		Assert.Equal("SharingDemo", GameHost.ActiveScene);
		Assert.Single(Engine.FindActive<SharingDemo>());
		Assert.Empty(Engine.Exceptions);
	}
}
