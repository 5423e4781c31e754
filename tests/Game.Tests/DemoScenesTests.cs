using UnityEngine;
using Xunit;

public class DemoScenesTests
{
	[Fact]
	public void EachDemoSceneIsReachedFromTheStartAndItsButtonsPress()
	{
		// Started in the demo home, a DemoUtils load given before the first frame follows the
		// game's rule (HelperUnits.LoadScene) that sends a first start through the init scene.
		GameHost.StartFresh("DemoHome");
		foreach (var (button, scene) in new[] { ("AdvertisingDemo", "AdvertisingDemo"), ("InAppPurchaseDemo", "InAppPurchasingDemo"),
			("NotificationsDemo", "NotificationsDemo"), ("SharingDemo", "SharingDemo"), ("GoHome", "DemoHome") })
		{
			// Each demo button plays its sound, then does its job.
			GameHost.Do("DemoUtils[0].PlayButtonSound");
			GameHost.Do("DemoUtils[0]." + button);
			Engine.Run(1);
			Assert.Equal(scene, GameHost.ActiveScene);
		}
		Assert.Empty(Engine.Exceptions);
	}
}
