using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The tutorial: dialogs, the taps that complete its steps, the hints, resuming.</summary>
public class TutorialTests
{
	[Fact]
	public void FirstDialogShowsTapsCompleteStepsNextHintShowsAndALaterStartResumes()
	{
		GameHost.StartGame();
		TutorialManager tutorial = Singleton<TutorialManager>.Instance;
		Assert.Contains("_TextMessageDisplay: Hello, boss! This factory is yours now. Let me show you around.", GameHost.ScreenText());

		// The first dialog moves on to the transporter's; its hand and outline then sit on the transporter.
		Continue();
		Assert.Contains("_TextMessageDisplay: Tap the transporter to carry goods between floors.", GameHost.ScreenText());
		Continue();
		Transform transporter = Engine.FindActive<StoreWorkerMoving>()[0].transform;
		AssertHintOn(tutorial, transporter, "_transporterOutlineEffect");
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialId-1"));

		// The tap saves the step (and lands on nothing else: the bonus pickup stands apart); the
		// goods it carries make the producer ask for its own tap.
		Program.Execute("tap StoreWorkerMoving[0]", TextWriter.Null);
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialId-2"));
		Assert.False(Singleton<ApplicationManager>.Instance.IsDialogEnable);
		GameHost.RunUntil(tutorial.GetMessageTutorial);
		Assert.Contains("_TextMessageDisplay: Tap the workshop to make products.", GameHost.ScreenText());
		Continue();
		Transform producer = (Transform)SceneBinder.Get(tutorial, "producerTarget");
		AssertHintOn(tutorial, producer, "_producerOutlineEffect");
		Program.Execute("tap UIWorkItemView[0]", TextWriter.Null);
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialId-3"));
		Assert.Equal(0, PlayerPrefs.GetInt("TutorialId-4"));

		// A later start skips what is done: no first dialog, and the seller's step comes next.
		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.DoesNotContain("Hello, boss!", GameHost.ScreenText());
		tutorial = Singleton<TutorialManager>.Instance;
		// A continue pressed before any dialog has queued a step does nothing.
		Assert.False(tutorial.GetMessageTutorial());
		tutorial.ContinueTutorial();
		GameHost.RunUntil(tutorial.GetMessageTutorial);
		Assert.Contains("_TextMessageDisplay: Tap the seller to turn products into cash.", GameHost.ScreenText());
		Continue();
		Transform seller = (Transform)SceneBinder.Get(tutorial, "sellerTarget");
		Assert.True(seller.gameObject.activeInHierarchy);
		Assert.Equal(seller, ((Transform)SceneBinder.Get(tutorial, "_transporterOutlineEffect")).parent);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ARepeatedContinueDoesNotSkipTheNextDialog()
	{
		GameHost.StartGame();
		TutorialManager tutorial = Singleton<TutorialManager>.Instance;
		Continue();
		Continue();
		// A repeat press: the transporter's dialog is already closed.
		Continue();
		Program.Execute("tap StoreWorkerMoving[0]", TextWriter.Null);
		// The tap removed the transporter's collider: a second tap reaches nothing (it would save the step again).
		PlayerData.SetTutorialDone(TutorialSteps.TutorialStep.ClickTransporter, false);
		Program.Execute("tap StoreWorkerMoving[0]", TextWriter.Null);
		Assert.False(PlayerData.IsTutorialDone(TutorialSteps.TutorialStep.ClickTransporter));
		PlayerData.SetTutorialDone(TutorialSteps.TutorialStep.ClickTransporter, true);
		GameHost.RunUntil(tutorial.GetMessageTutorial);
		Assert.Contains("_TextMessageDisplay: Tap the workshop to make products.", GameHost.ScreenText());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheSpeedUpAdWatchedCompletesTheLastStepAndItsArrowStaysGone()
	{
		GameHost.StartPastTutorial();
		PlayerData.SetTutorialDone(TutorialSteps.TutorialStep.WatchAds, false);
		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.Contains("_TextMessageDisplay: Watch an ad to get a bonus.", GameHost.ScreenText());
		Continue();
		Assert.True(GameHost.Shown(Singleton<TutorialManager>.Instance, "_UIArrow"));

		// The bottom Ads button opens the speed-up dialog, whose ad is watched to the end.
		GameHost.Do("UIGameManager[0].OpenSpeedUp");
		GameHost.Do("SpeedUpManager[0].FreeSpeedUp");
		Engine.Run(1);
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialId-11"));
		Assert.False(GameHost.Shown(Singleton<TutorialManager>.Instance, "_UIArrow"));

		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.DoesNotContain("Watch an ad to get a bonus.", GameHost.ScreenText());
		Assert.False(GameHost.Shown(Singleton<TutorialManager>.Instance, "_UIArrow"));
		Assert.Empty(Engine.Exceptions);
	}

	private static void Continue()
	{
		Program.Execute("TutorialManager[0].ContinueTutorial", TextWriter.Null);
		Engine.Run(0.5);
	}

	private static void AssertHintOn(TutorialManager tutorial, Transform target, string outline)
	{
		Transform hand = (Transform)SceneBinder.Get(tutorial, "_TransformHand");
		Transform effect = (Transform)SceneBinder.Get(tutorial, outline);
		Assert.True(hand.gameObject.activeInHierarchy);
		Assert.Equal(target, hand.parent);
		Assert.True(effect.gameObject.activeInHierarchy);
		Assert.Equal(target, effect.parent);
	}
}
