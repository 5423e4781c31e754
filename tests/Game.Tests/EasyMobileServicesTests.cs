/*
 * Starts the game on a fresh data folder through GameHost, then drives EasyMobile's local
 * notifications, rating request, game-services sign-in and push-payload parsing through their
 * public calls and host commands. Results are read back from PlayerPrefs, the rating dialog
 * instance and the game log. Engine.Run advances frames so that callbacks and dialogs the services
 * queue have fired before each assertion. The rating test rewinds the timestamps kept in
 * PlayerPrefs with SetDaysAgo instead of waiting real days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EasyMobile;
using UnityEngine;
using Xunit;

/// <summary>EasyMobile's services (notifications, rating request, push payloads).</summary>
public class EasyMobileServicesTests
{
	/// <summary>
	/// Writes now minus the given days as DateTime.ToBinary in a decimal string; for example, days
	/// 11 makes the key read as eleven days old to the rating checks that follow.
	/// </summary>
	private static void SetDaysAgo(string key, int days)
	{
		PlayerPrefs.SetString(key, DateTime.Now.AddDays(-days).ToBinary().ToString());
	}

	[Fact]
	public void TwoNotificationsScheduledOneCancelledTheOtherStaysPending()
	{
		GameHost.StartGame();
		Assert.NotNull(Engine.FindActive<Notifications>());
		Assert.True(Notifications.IsInitialized());

		string keep = Notifications.ScheduleLocalNotification(TimeSpan.FromHours(2),
			new NotificationContent { Title = "Factory full", Message = "Collect your cash" });
		string drop = Notifications.ScheduleLocalNotification(TimeSpan.FromHours(5),
			new NotificationContent { Title = "Bonus", Message = "Spin the wheel" });
		Notifications.CancelPendingLocalNotification(drop);

		ScheduledNotification[] pending = null;
		// The answer arrives through the callback, so pending stays null until the frames run
		// below.
		Notifications.GetPendingLocalNotifications(result => pending = result);
		Engine.Run(0.2f);

		Assert.DoesNotContain(pending, n => n.Id == drop);
		ScheduledNotification kept = Assert.Single(pending, n => n.Id == keep);
		Assert.Equal("Factory full", kept.Content.Title);
		Assert.Equal("Collect your cash", kept.Content.Message);
		// Scheduled two hours ahead, which is 120 minutes; the range allows for the time that
		// passed since scheduling.
		Assert.InRange((kept.FireTime.ToLocalTime() - DateTime.Now).TotalMinutes, 118, 120.5);
	}

	[Fact]
	public void RatingRequestKeepsItsLimitsAndRateOpensTheStore()
	{
		GameHost.StartGame();
		bool rated = false;
		// Installed today: the 10-day delay after installation holds the dialog back.
		Assert.False(StoreReview.CanRequestRating());
		StoreReview.RequestRating(false, () => rated = true);
		Assert.Null(StoreReview.DialogInstance);

		// Eleven days later the dialog stays up until the player postpones: the request counts
		// and the cooling-off starts.
		SetDaysAgo("EM_APP_INSTALLATION_TIMESTAMP", 11);
		Assert.True(StoreReview.CanRequestRating());
		StoreReview.RequestRating(false, () => rated = true);
		Engine.Run(0.2f);
		Assert.NotNull(StoreReview.DialogInstance);
		// Argument 1 is the postpone answer, which counts the request without rating.
		GameHost.Do("StoreReview[0].OnNativeRatingDialogCallback 1");
		Engine.Run(0.2f);
		Assert.Null(StoreReview.DialogInstance);
		Assert.Equal(1, StoreReview.GetThisYearUsedRequests());
		Assert.False(StoreReview.CanRequestRating());
		Assert.False(rated);

		// After the cooling-off the player rates: the store page opens and requests stop.
		SetDaysAgo("EM_RATING_REQUEST_LAST_REQUEST_TIMESTAMP", 11);
		Assert.True(StoreReview.CanRequestRating());
		StoreReview.RequestRating(false, () => rated = true);
		// Argument 3 is the rate answer, which fires the callback and opens the store page logged
		// below.
		GameHost.Do("StoreReview[0].OnNativeRatingDialogCallback 3");
		Engine.Run(0.2f);
		Assert.True(rated);
		Assert.Contains(GameHost.Log, line => line.Contains("market://details?id="));
		Assert.True(StoreReview.IsRatingRequestDisabled());
		Assert.False(StoreReview.CanRequestRating());
	}

	[Fact]
	public void GameServicesTriesToSignInOnEachStartUpToItsCapOfThree()
	{
		GameHost.StartGame();
		// The first start has already made one attempt.
		Assert.Equal(1, PlayerPrefs.GetInt("SGLIB_ANDROID_LOGIN_REQUEST_NUMBER"));
		// Three more starts, numbered 2 to 4, each given time to run its sign-in attempt.
		for (int start = 2; start <= 4; start++)
		{
			GameHost.QuitAndRestart();
			Engine.Run(3);
		}
		// Never signed in here: the fourth start finds the cap and makes no attempt.
		Assert.Equal(3, PlayerPrefs.GetInt("SGLIB_ANDROID_LOGIN_REQUEST_NUMBER"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ApsPayloadWhoseApsIsNotAnObjectStillGivesTheCustomUrl()
	{
		var payload = new Dictionary<string, object>
		{
			{ "aps", "not an object" },
			{ "custom", new Dictionary<string, object> { { "u", "https://example.com" } } },
		};

		// The aps entry is a string, so no title can be read from it; the custom url must still
		// come from the custom dictionary.
		PushNotification parsed = PushNotification.ParseApsPayload("7", payload);

		Assert.Equal("https://example.com", parsed.CustomUrl);
		Assert.Null(parsed.Title);
	}
}
