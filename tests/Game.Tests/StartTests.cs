/*
 * Starts with no save and checks that, after three seconds of running, the init scene has loaded
 * the configs and switched to the game scene.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void InitSceneHandsOverToGameSceneWithConfigsLoaded()
	{
		GameHost.StartFresh();
		Assert.Equal("SceneInit", GameHost.ActiveScene);
		Engine.Run(3);
		Assert.Equal("SceneDev", GameHost.ActiveScene);
		Assert.Empty(Engine.Exceptions);
		// PlayerData.Load filled the tables from the XML configs.
		Assert.NotEmpty(PlayerData.WorkItemCostData);
		Assert.NotEmpty(PlayerData.ItemData);
		Assert.Equal(1, PlayerData.WorkMaxLayer);
	}
}
