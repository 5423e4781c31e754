using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
	/// <summary>"BasePlaneComponent[i]" of the node at that cell (x, y on a board of four columns).</summary>
	private static string Node(int x, int y)
	{
		return "BasePlaneComponent[" + Engine.FindActive<BasePlaneComponent>().FindIndex(n => n.GetIndexX() == x && n.GetIndexY() == y) + "]";
	}

	[Fact]
	public void BoxesOpenItemsMergeOneGoesOutToEarnCoinsAndComesBack()
	{
		GameHost.StartPastTutorial();
		// Two boxes from the touch box on the hud, one each time it fills.
		for (int box = 0; box < 2; box++)
		{
			Engine.Run(9);
			GameHost.Do("UIGameManager[0].GetReward");
		}
		int[] cells = Enumerable.Range(0, 12).Where(i => PlayerData.GetItemStatic(i % 4, i / 4) == 1).ToArray();
		Assert.Equal(2, cells.Length);
		string a = Node(cells[0] % 4, cells[0] / 4);
		string b = Node(cells[1] % 4, cells[1] / 4);

		// A box opens on a tap; a boxed item can't be dragged.
		GameHost.Do("drag " + a + " " + b);
		Assert.Equal(1, PlayerData.GetItemStatic(cells[0] % 4, cells[0] / 4));
		GameHost.Do("tap " + a);
		GameHost.Do("tap " + b);

		// Dragged together, the two merge once the super-merge offer closes: the first level 2
		// shows the unlock pop-up.
		GameHost.Do("drag " + a + " " + b);
		GameHost.Do("UISuperMergeManager[0].Close");
		Engine.Run(2);
		Assert.Equal(-1, PlayerData.GetItemStatic(cells[0] % 4, cells[0] / 4));
		Assert.Equal(2, PlayerData.GetItemStatic(cells[1] % 4, cells[1] / 4));
		Assert.Equal(2, PlayerData.LevelUnlocked);
		Assert.Contains("_LabelUnlocked: Unlocked", GameHost.ScreenText());
		GameHost.Do("UnlockManager[0].DisableHud");

		// Dropped on the start line it runs laps and earns; a tap on its node calls it back.
		double coins = PlayerData.Coins;
		GameHost.Do("drag " + b + " _TransformStartLine");
		Assert.Equal(2, PlayerData.GetItemMoving(cells[1] % 4, cells[1] / 4));
		Engine.Run(30);
		Assert.True(PlayerData.Coins > coins);
		Assert.Contains("_TextCoins: " + Singleton<ApplicationManager>.Instance.GetPlayerCoinsText(PlayerData.Coins, PlayerData.CoinsUnit), GameHost.ScreenText());
		GameHost.Do("tap " + b);
		Assert.Equal(-1, PlayerData.GetItemMoving(cells[1] % 4, cells[1] / 4));
		coins = PlayerData.Coins;
		Engine.Run(15);
		Assert.Equal(coins, PlayerData.Coins);
		Assert.Empty(Engine.Exceptions);
	}
}
