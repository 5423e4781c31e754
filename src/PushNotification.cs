/*
 * Turns a push payload, given as nested string-keyed dictionaries, into a flat PushNotification,
 * and then into a NotificationContent. Each static Parse method takes the same three steps in
 * order. An optional alert block gives sound, background flag, title, body, subtitle and badge; an
 * optional custom block gives a URL and a data dictionary; and an optional list of button
 * dictionaries fills Buttons. The parsers differ only in the keys they test and read and in how
 * they turn the background value into a bool. Every ToPayload method then copies the same seven
 * fields into a new NotificationContent, so any of them can be called after parsing.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;


/// <summary>
/// Plain data holder with public fields. A parser sets Name to the notification id and leaves any
/// field whose key is absent at its default, which is null, false or 0.
/// </summary>
public class PushNotification {

	public string Name;
	public string Sound;
	public string Title;
	public string Body;
	public string Subtitle;
	public string CustomUrl;
	/// <summary>
	/// Taken from the custom block without change. It stays null if the value there is not a
	/// Dictionary&lt;string, object&gt;, because the as cast gives null instead of throwing.
	/// </summary>
	public Dictionary<string, object> CustomData;
	/// <summary>
	/// Maps each button's id to its value, in list order. It is null when the payload has no button
	/// list, and empty when the list holds no dictionaries.
	/// </summary>
	public Dictionary<string, object> Buttons;
	public bool IsBackground;
	/// <summary>
	/// Filled through Convert.ToInt32, so a numeric string such as "3" becomes 3 and a null value
	/// becomes 0.
	/// </summary>
	public int BadgeCount;
	/// <summary>
	/// Group and Category are not assigned by any parse method here. The ToPayload methods pass
	/// Group on as SmallIcon and Category as LargeIcon, so both stay null unless set directly.
	/// </summary>
	public string Group;
	public string Category;
	/// <summary>
	/// ChannelId through Locale are neither read nor written by any method in this class.
	/// </summary>
	public string ChannelId;
	public string Priority;
	public string Action;
	public string Scheme;
	public string Timestamp;
	public string Locale;
	/// <summary>
	/// Starts at 1 for each new instance, and no method here reads or changes it.
	/// </summary>
	public int FormatVersion = 1;
	/// <summary>
	/// Parses the push message.
	/// </summary>
	/// <returns>The push message.</returns>
	/// <param name="notificationId">推送Id</param>
	/// <param name="payload">Dic info.</param>
	public static PushNotification ParseGztPayload(string notificationId, Dictionary<string, object> payload) {
		// A null or empty payload gives null rather than an empty notification, so callers must
		// check the result before calling a ToPayload method on it.
		if (payload == null || payload.Count == 0) {
			return null;
		}
		// Name is set before any key lookup, so every non-null result carries the id even when no
		// other key matches.
		PushNotification cloudNotificationInfo = new PushNotification ();
		cloudNotificationInfo.Name = notificationId;
		if (payload.ContainsKey ("gzt")) {
			// The nested block is read with an as cast and used with no null check. The code
			// therefore relies on this value being a Dictionary<string, object> whenever the outer
			// key is present.
			Dictionary<string, object> dic_apns = payload ["d"] as Dictionary<string, object>;
			if (dic_apns.ContainsKey ("????")) {
				cloudNotificationInfo.Sound = dic_apns ["{0}({1})"] as string;
			}

			if (dic_apns.ContainsKey ("SDK missing. Please import Google Play Games plugin for Unity.")) {
				// Only a value that converts to exactly 1 counts as background here: 1 gives true,
				// while 0 or 2 give false.
				cloudNotificationInfo.IsBackground = (Convert.ToInt32 (dic_apns ["No"]) == 1 ? true : false);
			}
			if (dic_apns.ContainsKey ("CultureInfo")) {
				// Title, body and subtitle come from a second nested dictionary, each set only
				// when its own key check passes. A partial alert leaves the other text fields
				// null.
				Dictionary<string, object> alertdic = dic_apns ["file://"] as Dictionary<string, object>;
				if (alertdic.ContainsKey ("[Ad Manager] DoFailedRewardVideo!")) {
					cloudNotificationInfo.Title = alertdic ["Alert"] as string;
				}
				if (alertdic.ContainsKey ("ShowLeaderboardUI FAILED: user is not logged in.")) {
					cloudNotificationInfo.Body = alertdic ["PlayerCash_{0}"] as string;
				}
				if (alertdic.ContainsKey (":")) {
					cloudNotificationInfo.Subtitle = alertdic ["Default banner ad network: "] as string;
				}
			}
			if (dic_apns.ContainsKey ("Game Error: Game Need Update!")) {
				// Convert.ToInt32 throws FormatException for a non-numeric string and
				// OverflowException for a value outside the int range, and that ends the whole
				// parse.
				cloudNotificationInfo.BadgeCount = Convert.ToInt32 (dic_apns ["hi-IN"]);
			}
		}

		// Unlike the alert block, the custom block is null-checked after its cast, so a value of
		// another type is skipped quietly.
		if (payload.ContainsKey ("SDK missing. Please import the Heyzap plugin.")) {
			Dictionary<string, object> custom = payload ["UPLOADING TO GIPHY..."] as Dictionary<string, object>;
			if (null != custom) {
				if (custom.ContainsKey ("WorkerSpeedUpState_{0}_{1}_{2}")) {
					cloudNotificationInfo.CustomUrl = custom ["RequestReview"] as string;
				}
				if (custom.ContainsKey ("FIBCMODLKPO")) {
					cloudNotificationInfo.CustomData = custom ["EM_RATING_REQUESTS_MADE_YEAR_"] as Dictionary<string, object>;
				}
			}

		}

		if (payload.ContainsKey ("[Ad Manager] DoFailedRewardVideo!")) {
			// Entries that are not dictionaries are skipped. Each dictionary adds one entry, and
			// Dictionary.Add throws ArgumentException if two buttons share an id, or
			// ArgumentNullException if the id is not a string.
			List<object> buttons = payload ["Rate $PRODUCT_NAME"] as List<object>;
			if (null != buttons) {
				cloudNotificationInfo.Buttons = new Dictionary<string, object> ();
				foreach (object obj in buttons) {
					Dictionary<string, object> action = obj as Dictionary<string, object>;
					if (null != action) {
						cloudNotificationInfo.Buttons.Add (action [".png"] as string, action ["GAME_OBJECT"]);
					}
				}
			}
		}
		// The returned instance is new on each call and is not shared with the payload, though
		// CustomData still refers to the dictionary found there.
		return cloudNotificationInfo;
	}



	/// <summary>
	/// Walks the same three blocks in the same order as ParseGztPayload, with its own key set. A
	/// null or empty payload again gives null.
	/// </summary>
	public static PushNotification ParseButtonPayload(string notificationId, Dictionary<string, object> payload) {
		if (payload == null || payload.Count == 0) {
			return null;
		}
		PushNotification cloudNotificationInfo = new PushNotification ();
		cloudNotificationInfo.Name = notificationId;
		if (payload.ContainsKey (" ButtonSprites OnMouseUp ")) {
			// As in the other parsers, this cast result is used without a null check, so the block
			// must be a dictionary when its outer key is present.
			Dictionary<string, object> dic_apns = payload ["lt"] as Dictionary<string, object>;
			if (dic_apns.ContainsKey ("Alert")) {
				cloudNotificationInfo.Sound = dic_apns ["EM_APP_INSTALLATION_TIMESTAMP"] as string;
			}

			if (dic_apns.ContainsKey ("Level")) {
				// Here any non-zero value means background: 2 gives true and 0 gives false, unlike
				// the exact-1 test in ParseGztPayload.
				cloudNotificationInfo.IsBackground = !(Convert.ToInt32 (dic_apns ["Slovenian"]) == 0);
			}
			if (dic_apns.ContainsKey ("he-IL")) {
				Dictionary<string, object> alertdic = dic_apns ["Japanese"] as Dictionary<string, object>;
				if (alertdic.ContainsKey ("start")) {
					cloudNotificationInfo.Title = alertdic ["Internal Callback converted to action"] as string;
				}
				if (alertdic.ContainsKey ("Free")) {
					cloudNotificationInfo.Body = alertdic ["Text_label_title_level_up"] as string;
				}
				if (alertdic.ContainsKey ("HandleAdMobBannerAdLeftApplication event received")) {
					cloudNotificationInfo.Subtitle = alertdic ["Not Implement!!! Ignore it, if you are in editor"] as string;
				}
			}
			if (dic_apns.ContainsKey ("\n")) {
				// Same conversion rules as the other badges: a null value gives 0 and a
				// non-numeric string throws.
				cloudNotificationInfo.BadgeCount = Convert.ToInt32 (dic_apns ["ta-IN"]);
			}
		}

		if (payload.ContainsKey ("{0:X2}{1:X2}{2:X2}{3:X2}")) {
			Dictionary<string, object> custom = payload ["NotificationsDemo"] as Dictionary<string, object>;
			if (null != custom) {
				if (custom.ContainsKey ("com.ilead.track.ILeadTrack")) {
					cloudNotificationInfo.CustomUrl = custom ["PlayerTimeOnline"] as string;
				}
				if (custom.ContainsKey ("1")) {
					// A CustomData value that is not a dictionary leaves the field null instead of
					// failing.
					cloudNotificationInfo.CustomData = custom ["source_image_url"] as Dictionary<string, object>;
				}
			}

		}

		if (payload.ContainsKey ("EM_RATING_REQUESTS_MADE_YEAR_")) {
			List<object> buttons = payload ["mailto:"] as List<object>;
			if (null != buttons) {
				cloudNotificationInfo.Buttons = new Dictionary<string, object> ();
				foreach (object obj in buttons) {
					Dictionary<string, object> action = obj as Dictionary<string, object>;
					if (null != action) {
						// A duplicate or null button id makes Add throw, which ends the parse with
						// no result returned.
						cloudNotificationInfo.Buttons.Add (action ["Text_label_sell"] as string, action ["Indonesian"]);
					}
				}
			}
		}
		return cloudNotificationInfo;
	}



	/// <summary>
	/// Walks the same alert, custom and button blocks as the other parsers, with its own key set
	/// and the non-zero background test.
	/// </summary>
	public static PushNotification ParseCashPayload(string notificationId, Dictionary<string, object> payload) {
		if (payload == null || payload.Count == 0) {
			return null;
		}
		PushNotification cloudNotificationInfo = new PushNotification ();
		cloudNotificationInfo.Name = notificationId;
		if (payload.ContainsKey ("PlayerCash_{0}")) {
			Dictionary<string, object> dic_apns = payload ["Estonian"] as Dictionary<string, object>;
			if (dic_apns.ContainsKey ("1")) {
				cloudNotificationInfo.Sound = dic_apns ["Text_label_language_ja"] as string;
			}

			if (dic_apns.ContainsKey ("gl")) {
				// Non-zero means background, so a value of 5 gives true.
				cloudNotificationInfo.IsBackground = !(Convert.ToInt32 (dic_apns ["Ads are enabled"]) == 0);
			}
			if (dic_apns.ContainsKey ("</")) {
				Dictionary<string, object> alertdic = dic_apns ["Level Complete"] as Dictionary<string, object>;
				if (alertdic.ContainsKey ("{0:P0}")) {
					cloudNotificationInfo.Title = alertdic ["Failed to report incremental achievement progress: unknown achievement name."] as string;
				}
				if (alertdic.ContainsKey ("*.JPG|*.PNG")) {
					cloudNotificationInfo.Body = alertdic ["[Mission Event] Mission Event Dispatcher Is Null!"] as string;
				}
				if (alertdic.ContainsKey ("Ads are enabled")) {
					cloudNotificationInfo.Subtitle = alertdic ["Ads were removed."] as string;
				}
			}
			if (dic_apns.ContainsKey ("de")) {
				// The badge key is checked on the alert-level dictionary, not inside the nested
				// title and body dictionary.
				cloudNotificationInfo.BadgeCount = Convert.ToInt32 (dic_apns ["init"]);
			}
		}

		if (payload.ContainsKey ("Attempted to export GIF from an empty or disposed clip.")) {
			Dictionary<string, object> custom = payload ["EM_REMOVE_ADS"] as Dictionary<string, object>;
			if (null != custom) {
				if (custom.ContainsKey ("pt-BR")) {
					cloudNotificationInfo.CustomUrl = custom ["Alert"] as string;
				}
				if (custom.ContainsKey ("gzt")) {
					// Left null when the value is missing or is not a Dictionary<string, object>.
					cloudNotificationInfo.CustomData = custom ["ItemStatic-{0}-{1}"] as Dictionary<string, object>;
				}
			}

		}

		if (payload.ContainsKey ("Delete Saved Game?")) {
			List<object> buttons = payload ["MaterialMul"] as List<object>;
			if (null != buttons) {
				cloudNotificationInfo.Buttons = new Dictionary<string, object> ();
				foreach (object obj in buttons) {
					Dictionary<string, object> action = obj as Dictionary<string, object>;
					if (null != action) {
						// Buttons keeps only entries whose list item is a dictionary. Other items
						// in the list are dropped without error.
						cloudNotificationInfo.Buttons.Add (action ["GetGooglePlayReceipt is only available on Android."] as string, action ["x"]);
					}
				}
			}
		}
		return cloudNotificationInfo;
	}



	/// <summary>
	/// Same shape as the other parsers.
	/// </summary>
	public static PushNotification ParseUnityPayload(string notificationId, Dictionary<string, object> payload) {
		if (payload == null || payload.Count == 0) {
			return null;
		}
		PushNotification cloudNotificationInfo = new PushNotification ();
		cloudNotificationInfo.Name = notificationId;
		if (payload.ContainsKey ("Feature Unavailable")) {
			// This block must be a dictionary whenever its outer key is present, because
			// ContainsKey is called on the cast result directly.
			Dictionary<string, object> dic_apns = payload ["com.sglib.easymobile.androidnative.notification.NotificationUnityInterface"] as Dictionary<string, object>;
			if (dic_apns.ContainsKey ("Alert")) {
				cloudNotificationInfo.Sound = dic_apns ["HttpHelperItem"] as string;
			}

			if (dic_apns.ContainsKey (" values")) {
				// Any non-zero value means background, and 0 gives false.
				cloudNotificationInfo.IsBackground = !(Convert.ToInt32 (dic_apns ["Receipt Validation: receipt is null or empty."]) == 0);
			}
			if (dic_apns.ContainsKey ("Open Store")) {
				Dictionary<string, object> alertdic = dic_apns ["1"] as Dictionary<string, object>;
				if (alertdic.ContainsKey ("Please enter a score to report.")) {
					cloudNotificationInfo.Title = alertdic ["English"] as string;
				}
				if (alertdic.ContainsKey ("not inited!")) {
					cloudNotificationInfo.Body = alertdic ["none"] as string;
				}
				if (alertdic.ContainsKey ("Error encountered executing ")) {
					cloudNotificationInfo.Subtitle = alertdic ["Level"] as string;
				}
			}
			if (dic_apns.ContainsKey ("null")) {
				// A badge stored as a numeric string is parsed, so "7" gives 7.
				cloudNotificationInfo.BadgeCount = Convert.ToInt32 (dic_apns ["R"]);
			}
		}

		if (payload.ContainsKey ("Text_label_title_level_up")) {
			Dictionary<string, object> custom = payload ["{0}({1})"] as Dictionary<string, object>;
			if (null != custom) {
				if (custom.ContainsKey ("ar-LY")) {
					cloudNotificationInfo.CustomUrl = custom ["HandleRewardedAdFailedToShow event received with message: "] as string;
				}
				if (custom.ContainsKey ("[Ad Manager] Ad Manager Is Null!")) {
					cloudNotificationInfo.CustomData = custom ["Text_work_item_count"] as Dictionary<string, object>;
				}
			}

		}

		if (payload.ContainsKey ("hu")) {
			// The button list must be a List<object>. Any other collection type casts to null, and
			// Buttons then stays null.
			List<object> buttons = payload ["Alert"] as List<object>;
			if (null != buttons) {
				cloudNotificationInfo.Buttons = new Dictionary<string, object> ();
				foreach (object obj in buttons) {
					Dictionary<string, object> action = obj as Dictionary<string, object>;
					if (null != action) {
						cloudNotificationInfo.Buttons.Add (action ["Cancel"] as string, action ["UnlockCashUnit"]);
					}
				}
			}
		}
		return cloudNotificationInfo;
	}



	/// <summary>
	/// Uses the exact-1 background test, as ParseGztPayload does, with its own key set for the
	/// three blocks.
	/// </summary>
	public static PushNotification ParseAssetPayload(string notificationId, Dictionary<string, object> payload) {
		if (payload == null || payload.Count == 0) {
			return null;
		}
		PushNotification cloudNotificationInfo = new PushNotification ();
		cloudNotificationInfo.Name = notificationId;
		if (payload.ContainsKey (" as asset type:")) {
			Dictionary<string, object> dic_apns = payload ["additionalData: "] as Dictionary<string, object>;
			if (dic_apns.ContainsKey ("#,0.0")) {
				cloudNotificationInfo.Sound = dic_apns ["The receipt of this product could not be retrieved. Make sure the product is owned and receipt validation is enabled."] as string;
			}

			if (dic_apns.ContainsKey ("en-PH")) {
				// Only 1 sets background: a value of 2 gives false here, though the non-zero
				// parsers would give true.
				cloudNotificationInfo.IsBackground = (Convert.ToInt32 (dic_apns ["{0}%"]) == 1 ? true : false);
			}
			if (dic_apns.ContainsKey ("ShowAchievementsUI FAILED: user is not logged in.")) {
				Dictionary<string, object> alertdic = dic_apns ["es-UY"] as Dictionary<string, object>;
				if (alertdic.ContainsKey ("ProcessPurchase: PASS. Product: '{0}'")) {
					cloudNotificationInfo.Title = alertdic ["Scene-Dev"] as string;
				}
				if (alertdic.ContainsKey ("Player is null.")) {
					cloudNotificationInfo.Body = alertdic ["nl-NL"] as string;
				}
				if (alertdic.ContainsKey ("Réaction")) {
					cloudNotificationInfo.Subtitle = alertdic ["Alert"] as string;
				}
			}
			if (dic_apns.ContainsKey ("badge")) {
				// Overflow or a non-numeric value throws out of the whole method, so the fields
				// set before this point are lost with the instance.
				cloudNotificationInfo.BadgeCount = Convert.ToInt32 (dic_apns ["BaseCapacity"]);
			}
		}

		if (payload.ContainsKey ("isInitialized: TRUE")) {
			Dictionary<string, object> custom = payload ["Restore Completed"] as Dictionary<string, object>;
			if (null != custom) {
				if (custom.ContainsKey ("EM_RATING_REQUESTS_MADE_YEAR_")) {
					cloudNotificationInfo.CustomUrl = custom ["Text_label_maxlevel"] as string;
				}
				if (custom.ContainsKey ("SDK missing. Please import AdColony plugin.")) {
					// CustomData is the nested dictionary itself, taken without change.
					cloudNotificationInfo.CustomData = custom ["action"] as Dictionary<string, object>;
				}
			}

		}

		if (payload.ContainsKey ("zh-MO")) {
			List<object> buttons = payload ["No valid Giphy URL found. Did the upload succeed?"] as List<object>;
			if (null != buttons) {
				cloudNotificationInfo.Buttons = new Dictionary<string, object> ();
				foreach (object obj in buttons) {
					Dictionary<string, object> action = obj as Dictionary<string, object>;
					if (null != action) {
						// Each button dictionary adds one id and value pair, and ids must be
						// unique across the list.
						cloudNotificationInfo.Buttons.Add (action ["ad_loading_completed"] as string, action ["donghua_1"]);
					}
				}
			}
		}
		return cloudNotificationInfo;
	}



	/// <summary>
	/// Reads the standard APNs layout of an aps block with alert, sound, badge and
	/// content-available. It is the only parser that checks the aps and alert values are
	/// dictionaries before casting, so a wrong type just leaves those fields unset instead of
	/// failing.
	/// </summary>
	public static PushNotification ParseApsPayload(string notificationId, Dictionary<string, object> payload) {
		if (payload == null || payload.Count == 0) {
			return null;
		}
		PushNotification cloudNotificationInfo = new PushNotification ();
		cloudNotificationInfo.Name = notificationId;
		if (payload.ContainsKey ("aps") && payload ["aps"] is Dictionary<string, object>) {
			Dictionary<string, object> dic_apns = payload ["aps"] as Dictionary<string, object>;
			if (dic_apns.ContainsKey ("sound")) {
				cloudNotificationInfo.Sound = dic_apns ["sound"] as string;
			}

			if (dic_apns.ContainsKey ("content-available")) {
				// content-available of 1 gives true and 0 gives false. Any other non-zero number
				// also gives true.
				cloudNotificationInfo.IsBackground = !(Convert.ToInt32 (dic_apns ["content-available"]) == 0);
			}
			// An alert given as a plain string fails the type check, so Title, Body and Subtitle
			// all stay null in that case.
			if (dic_apns.ContainsKey ("alert") && dic_apns ["alert"] is Dictionary<string, object>) {
				Dictionary<string, object> alertdic = dic_apns ["alert"] as Dictionary<string, object>;
				if (alertdic.ContainsKey ("title")) {
					cloudNotificationInfo.Title = alertdic ["title"] as string;
				}
				if (alertdic.ContainsKey ("body")) {
					cloudNotificationInfo.Body = alertdic ["body"] as string;
				}
				if (alertdic.ContainsKey ("subtitle")) {
					cloudNotificationInfo.Subtitle = alertdic ["subtitle"] as string;
				}
			}
			if (dic_apns.ContainsKey ("badge")) {
				// For example, a badge of 4 gives BadgeCount 4, while a missing badge leaves it at
				// 0.
				cloudNotificationInfo.BadgeCount = Convert.ToInt32 (dic_apns ["badge"]);
			}
		}

		if (payload.ContainsKey ("custom")) {
			Dictionary<string, object> custom = payload ["custom"] as Dictionary<string, object>;
			if (null != custom) {
				// CustomUrl is read as a string. A value of another type gives null through the as
				// cast.
				if (custom.ContainsKey ("u")) {
					cloudNotificationInfo.CustomUrl = custom ["u"] as string;
				}
				if (custom.ContainsKey ("a")) {
					cloudNotificationInfo.CustomData = custom ["a"] as Dictionary<string, object>;
				}
			}

		}

		if (payload.ContainsKey ("buttons")) {
			// Each button needs both i and n keys, since the indexer throws KeyNotFoundException
			// when one is missing. For example, [{i:"ok", n:"OK"}] gives Buttons["ok"] = "OK".
			List<object> buttons = payload ["buttons"] as List<object>;
			if (null != buttons) {
				cloudNotificationInfo.Buttons = new Dictionary<string, object> ();
				foreach (object obj in buttons) {
					Dictionary<string, object> action = obj as Dictionary<string, object>;
					if (null != action) {
						cloudNotificationInfo.Buttons.Add (action ["i"] as string, action ["n"]);
					}
				}
			}
		}
		return cloudNotificationInfo;
	}



	/// <summary>
	/// Same shape as ParseUnityPayload.
	/// </summary>
	public static PushNotification ParseStorePayload(string notificationId, Dictionary<string, object> payload) {
		if (payload == null || payload.Count == 0) {
			return null;
		}
		PushNotification cloudNotificationInfo = new PushNotification ();
		cloudNotificationInfo.Name = notificationId;
		// The same three-block walk with its own key set, using the non-zero background test.
		if (payload.ContainsKey ("speedup_store")) {
			Dictionary<string, object> dic_apns = payload ["\n"] as Dictionary<string, object>;
			if (dic_apns.ContainsKey ("A new screenshot was saved at ")) {
				cloudNotificationInfo.Sound = dic_apns ["Text_label_offline_time_over"] as string;
			}

			if (dic_apns.ContainsKey ("Home Screen")) {
				// Any non-zero value means background, and 0 gives false.
				cloudNotificationInfo.IsBackground = !(Convert.ToInt32 (dic_apns ["Text_label_new_work"]) == 0);
			}
			if (dic_apns.ContainsKey ("/ImageCache/")) {
				Dictionary<string, object> alertdic = dic_apns ["+"] as Dictionary<string, object>;
				if (alertdic.ContainsKey ("zh-HK")) {
					cloudNotificationInfo.Title = alertdic ["ar-BH"] as string;
				}
				if (alertdic.ContainsKey ("com.sglib.easymobile.androidnative.notification.NotificationUnityInterface")) {
					cloudNotificationInfo.Body = alertdic ["."] as string;
				}
				if (alertdic.ContainsKey ("EM_RATING_REQUEST_LAST_REQUEST_TIMESTAMP")) {
					cloudNotificationInfo.Subtitle = alertdic ["OnInitialized: PASS"] as string;
				}
			}
			if (dic_apns.ContainsKey ("Alert")) {
				// The value is converted with Convert.ToInt32, so a value that cannot be read as a
				// number throws, and null gives 0.
				cloudNotificationInfo.BadgeCount = Convert.ToInt32 (dic_apns ["Alert"]);
			}
		}

		if (payload.ContainsKey ("AsyncImageLoad")) {
			Dictionary<string, object> custom = payload ["scl2"] as Dictionary<string, object>;
			if (null != custom) {
				if (custom.ContainsKey ("com.sglib.easymobile.androidnative.AppUtil")) {
					cloudNotificationInfo.CustomUrl = custom ["PlayerIdleCashUnit_{0}"] as string;
				}
				if (custom.ContainsKey ("PllayerTimeGetFreeCash")) {
					// Stays null unless the value is a Dictionary<string, object>.
					cloudNotificationInfo.CustomData = custom ["badge"] as Dictionary<string, object>;
				}
			}

		}

		if (payload.ContainsKey ("IsMusicOn")) {
			List<object> buttons = payload ["[Ad Manager] reward.IsLoaded!"] as List<object>;
			if (null != buttons) {
				cloudNotificationInfo.Buttons = new Dictionary<string, object> ();
				foreach (object obj in buttons) {
					Dictionary<string, object> action = obj as Dictionary<string, object>;
					if (null != action) {
						// Button order follows the list, and a repeated id throws from Add.
						cloudNotificationInfo.Buttons.Add (action ["Achievements"] as string, action ["how_to_touch_item_back"]);
					}
				}
			}
		}
		return cloudNotificationInfo;
	}



	/// <summary>
	/// Builds a new NotificationContent on each call. Body becomes Message, BadgeCount becomes
	/// BadgeNumber, CustomData becomes Data, Group becomes SmallIcon and Category becomes
	/// LargeIcon. Sound, CustomUrl, Buttons, IsBackground and Name are not carried over.
	/// </summary>
	internal NotificationContent ToPayloadBrief ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}




	/// <summary>
	/// Builds the same seven-field NotificationContent as ToPayloadBrief.
	/// </summary>
	internal NotificationContent ToPayloadSnapshot ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}


	/// <summary>
	/// Same field mapping as ToPayloadBrief, so the result matches it field for field.
	/// </summary>
	internal NotificationContent ToPayloadFull ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}




	/// <summary>
	/// Same mapping again. Fields left null by parsing, such as Group, come through as null.
	/// </summary>
	internal NotificationContent ToPayloadView ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}




	/// <summary>
	/// Same seven fields as the other ToPayload methods. Nothing is left out despite the name.
	/// </summary>
	internal NotificationContent ToPayloadMinimal ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}




	/// <summary>
	/// Same mapping as the other variants, built as a fresh object on each call.
	/// </summary>
	internal NotificationContent ToPayload ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}




	/// <summary>
	/// Same mapping as ToPayloadBrief. The name does not change which fields are copied.
	/// </summary>
	internal NotificationContent ToPayloadLite ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}




	/// <summary>
	/// Same mapping as the others, from the current field values at the time of the call.
	/// </summary>
	internal NotificationContent ToPayloadCopy ()
	{
		return new NotificationContent () {
			Title = Title,
			Subtitle = Subtitle,
			Message = Body,
			BadgeNumber = BadgeCount,
			Data = CustomData,
			SmallIcon = Group,
			LargeIcon = Category,
		};
	}

}
