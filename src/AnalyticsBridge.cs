/*
 * Routes analytics calls from game code to native functions linked into the player binary, one per
 * native entry point. Every event method is a thin wrapper: it forwards its event key and any
 * count, value or extra integer unchanged, and several public methods with different names reach
 * the same native call. Methods that take a dictionary first flatten it into one string with one
 * of four private builders. All four builders share a single StringBuilder field. The
 * initialisation methods copy a NotificationPayload struct into unmanaged memory and pass its
 * address to the native init function, but only on one matching runtime platform.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

/// <summary>
/// Overrides EventLoggerBase so that callers holding the base type reach the native functions
/// below, while the extra virtual methods are available only to code that holds this type directly.
/// </summary>
public class AnalyticsBridge : EventLoggerBase
{
	/// <summary>
	/// "__Internal" tells the runtime to resolve each symbol from the executable itself rather than
	/// from a separate library. Each EntryPoint names the native function, and each C# signature
	/// must match that function's parameter order and types.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "recordEvent7")]
	private static extern void NativeRecordEventParamsCount(string eventKey, string paramString, int count);

	[DllImport("__Internal", EntryPoint = "recordEvent6")]
	private static extern void NativeRecordEventParams(string eventKey, string paramString);

	[DllImport("__Internal", EntryPoint = "recordEvent9")]
	private static extern void NativeRecordEventParamsCountValueExtra(string eventKey, string paramString, int count, double value, int extra);

	[DllImport("__Internal", EntryPoint = "recordEvent2")]
	private static extern void NativeRecordEventCount(string eventKey, int count);

	[DllImport("__Internal", EntryPoint = "recordEvent4")]
	private static extern void NativeRecordEventExtra(string eventKey, int extra);

	[DllImport("__Internal", EntryPoint = "cancelEvent")]
	private static extern void NativeCancelEvent(string eventKey);

	[DllImport("__Internal", EntryPoint = "endEvent")]
	private static extern void NativeEndEvent(string eventKey);

	[DllImport("__Internal", EntryPoint = "recordEvent3")]
	private static extern void NativeRecordEventValue(string eventKey, double value);

	[DllImport("__Internal", EntryPoint = "recordEvent")]
	private static extern void NativeRecordEvent(string eventKey);

	[DllImport("__Internal", EntryPoint = "recordEvent5")]
	private static extern void NativeRecordEventCountValue(string eventKey, int count, double value);

	/// <summary>
	/// Takes a raw pointer, so callers must first marshal the payload struct into unmanaged memory;
	/// the three init methods near the end do this.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "initTraceSDKWithParam2")]
	private static extern void NativeInitTraceSdk(IntPtr payloadPtr);

	[DllImport("__Internal", EntryPoint = "endEvent2")]
	private static extern void NativeEndEventWithParams(string eventKey, string paramString, int count, double value);

	[DllImport("__Internal", EntryPoint = "recordEvent8")]
	private static extern void NativeRecordEventParamsCountValue(string eventKey, string paramString, int count, double value);

	[DllImport("__Internal", EntryPoint = "startEvent")]
	private static extern void NativeStartEvent(string eventKey);

	/// <summary>
	/// Sends the flattened parameters together with all three numbers in a single native call.
	/// </summary>
	public override void RecordEvent(string eventKey, Dictionary<string, string> parameters, int count, double value, int extra)
	{
		NativeRecordEventParamsCountValueExtra(eventKey, BuildParamString(parameters), count, value, extra);
	}

	public virtual void LogAmount(string eventKey, double value)
	{
		NativeRecordEventValue(eventKey, value);
	}

	public virtual void LogCount(string eventKey, int count)
	{
		NativeRecordEventCount(eventKey, count);
	}

	/// <summary>
	/// Flattens the dictionary the same way BuildParamString does, but puts its own string literals
	/// between key and value and between entries. The native side must expect those literals.
	/// </summary>
	private string BuildFormattedParams(Dictionary<string, string> parameters)
	{
		if (parameters == null)
		{
			return string.Empty;
		}
		// Setting Length to 0 empties the shared buffer while keeping its capacity. Without this
		// reset, text from the previous build would be prefixed to this result.
		builder.Length = 0;
		if (parameters != null)
		{
			int num = 0;
			foreach (KeyValuePair<string, string> item in parameters)
			{
				builder.Append(item.Key);
				builder.Append("SDK missing. Please import Chartboost plugin.");
				builder.Append(item.Value);
				// Compares the entry's position with Count - 1, so the separator goes only between
				// entries. For two entries it is appended after index 0 but not after index 1.
				if (num < parameters.Count - 1)
				{
					builder.Append("Player is null.");
				}
				num++;
			}
		}
		return builder.ToString();
	}

	public virtual void CancelEventByKey(string eventKey)
	{
		NativeCancelEvent(eventKey);
	}

	/// <summary>
	/// Writes the key to the Unity log before forwarding it.
	/// </summary>
	public override void RecordEvent(string eventKey)
	{
		Debug.Log("_key:" + eventKey);
		NativeRecordEvent(eventKey);
	}

	public override void RecordCount(string eventKey, int extra)
	{
		NativeRecordEventExtra(eventKey, extra);
	}

	public virtual void LogCustomEvent(string eventKey)
	{
		Debug.Log("custom" + eventKey);
		NativeRecordEvent(eventKey);
	}

	/// <summary>
	/// On every platform this body returns without doing anything else.
	/// </summary>
	public static void GuardPlatformEleven(ref NotificationPayload payload)
	{
		if (Application.platform != RuntimePlatform.Android)
		{
			return;
		}
	}

	public virtual void SendIntEvent(string eventKey, int extra)
	{
		NativeRecordEventExtra(eventKey, extra);
	}

	public virtual void EndEventWithFormattedParams(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeEndEventWithParams(eventKey, BuildDetailedParams(parameters), count, value);
	}

	public override void RecordEvent(string eventKey, Dictionary<string, string> parameters)
	{
		NativeRecordEventParams(eventKey, BuildParamString(parameters));
	}

	public override void EndEvent(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeEndEventWithParams(eventKey, BuildParamString(parameters), count, value);
	}

	/// <summary>
	/// Shared by all four builders. Because each build clears it, two builds must not run at once
	/// on different threads. Each returned string is taken through ToString, so a later build does
	/// not change an earlier result.
	/// </summary>
	private StringBuilder builder = new StringBuilder();

	public virtual void RecordEventWithFormattedDetails(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeRecordEventParamsCountValue(eventKey, BuildFormattedParams(parameters), count, value);
	}

	public virtual void LogAmountAlt(string eventKey, double value)
	{
		NativeRecordEventValue(eventKey, value);
	}

	public virtual void LogCountAndValue(string eventKey, int count, double value)
	{
		NativeRecordEventCountValue(eventKey, count, value);
	}

	public virtual void EndEventByKey(string eventKey)
	{
		NativeEndEvent(eventKey);
	}

	public virtual void StartEventByKey(string eventKey)
	{
		NativeStartEvent(eventKey);
	}

	public virtual void EndEventWithFormattedParamsAlt(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeEndEventWithParams(eventKey, BuildDetailedParams(parameters), count, value);
	}

	public virtual void LogAdLoadFailure(string eventKey)
	{
		Debug.Log("AdMob interstitial ad failed to load. " + eventKey);
		NativeRecordEvent(eventKey);
	}

	public virtual void RecordEventWithFormattedParams(string eventKey, Dictionary<string, string> parameters)
	{
		NativeRecordEventParams(eventKey, BuildFormattedParams(parameters));
	}

	public virtual void LogFireworkEvent(string eventKey)
	{
		Debug.Log("fx_explose_firework" + eventKey);
		NativeRecordEvent(eventKey);
	}

	public virtual void LogValueEvent(string eventKey, int count, double value)
	{
		NativeRecordEventCountValue(eventKey, count, value);
	}

	/// <summary>
	/// Logs a fixed message first, then continues only when the platform's integer value is 4.
	/// </summary>
	public virtual void InitTraceOnPlatformFour(ref NotificationPayload payload)
	{
		Debug.Log("ItemStatic-{0}-{1}");
		if ((int)Application.platform != 4)
		{
			return;
		}
		// Marshal.SizeOf gives the unmanaged size of the struct, and AllocHGlobal reserves that
		// many bytes. StructureToPtr then copies the fields into the block, and only the block's
		// address reaches native code.
		IntPtr value = Marshal.AllocHGlobal(Marshal.SizeOf(payload));
		Marshal.StructureToPtr(payload, value, fDeleteOld: true);
		NativeInitTraceSdk(value);
	}

	public override void RecordEvent(string eventKey, int count)
	{
		NativeRecordEventCount(eventKey, count);
	}

	/// <summary>
	/// Compares against a fixed integer and returns; it has no other effect.
	/// </summary>
	public static void GuardPlatformMinus102(ref NotificationPayload payload)
	{
		if ((int)Application.platform != -102)
		{
			return;
		}
	}

	public override void RecordEvent(string eventKey, int count, double value)
	{
		NativeRecordEventCountValue(eventKey, count, value);
	}

	public virtual void CancelEventByName(string eventKey)
	{
		NativeCancelEvent(eventKey);
	}

	public virtual void StartEventByName(string eventKey)
	{
		NativeStartEvent(eventKey);
	}

	public override void EndEvent(string eventKey)
	{
		NativeEndEvent(eventKey);
	}

	public virtual void LogCountEvent(string eventKey, int count)
	{
		NativeRecordEventCount(eventKey, count);
	}

	/// <summary>
	/// Uses BuildLocalizedParams, so the native side gets that builder's separators instead of
	/// plain commas.
	/// </summary>
	public virtual void RecordEventWithLocalizedParams(string eventKey, Dictionary<string, string> parameters)
	{
		NativeRecordEventParams(eventKey, BuildLocalizedParams(parameters));
	}

	public virtual void CancelTrackedEvent(string eventKey)
	{
		NativeCancelEvent(eventKey);
	}

	/// <summary>
	/// Treats any unrecognised event as a cancellation of that key on the native side.
	/// </summary>
	public override void OnUnknownEvent(string eventKey)
	{
		NativeCancelEvent(eventKey);
	}

	/// <summary>
	/// Produces the flat key,value list that the base-class overrides use. For example, {a:"1",
	/// b:"2"} becomes "a,1,b,2". A null dictionary returns an empty string before the buffer is
	/// touched, and an empty dictionary skips the loop and also gives an empty string.
	/// </summary>
	private string BuildParamString(Dictionary<string, string> parameters)
	{
		if (parameters == null)
		{
			return string.Empty;
		}
		builder.Length = 0;
		if (parameters != null)
		{
			int num = 0;
			foreach (KeyValuePair<string, string> item in parameters)
			{
				builder.Append(item.Key);
				builder.Append(",");
				builder.Append(item.Value);
				// With three entries, num takes the values 0 and 1 before the guard fails at 2, so
				// exactly two commas are placed between pairs and none is left trailing.
				if (num < parameters.Count - 1)
				{
					builder.Append(",");
				}
				num++;
			}
		}
		return builder.ToString();
	}

	public virtual void EndEventByIdentifier(string eventKey)
	{
		NativeEndEvent(eventKey);
	}

	public override void StartEvent(string eventKey)
	{
		NativeStartEvent(eventKey);
	}

	public AnalyticsBridge()
	{
	}

	public virtual void EndEventWithFormattedEntries(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeEndEventWithParams(eventKey, BuildFormattedParams(parameters), count, value);
	}

	public virtual void EndEventSimple(string eventKey)
	{
		NativeEndEvent(eventKey);
	}

	public virtual void RecordCountSimple(string eventKey, int count)
	{
		NativeRecordEventCount(eventKey, count);
	}

	public virtual void EndEventWithLocalizedEntries(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeEndEventWithParams(eventKey, BuildLocalizedParams(parameters), count, value);
	}

	public static void GuardPlatformMinus30(ref NotificationPayload payload)
	{
		if ((int)Application.platform != -30)
		{
			return;
		}
	}

	/// <summary>
	/// Matches InitTraceOnPlatformFour except that it requires platform value 3 and passes
	/// fDeleteOld as false.
	/// </summary>
	public virtual void InitTraceOnPlatformThree(ref NotificationPayload payload)
	{
		Debug.Log("WorkItemMateriaUnit_{0}_{1}");
		if ((int)Application.platform != 3)
		{
			return;
		}
		IntPtr value = Marshal.AllocHGlobal(Marshal.SizeOf(payload));
		Marshal.StructureToPtr(payload, value, fDeleteOld: false);
		NativeInitTraceSdk(value);
	}

	public virtual void StartEventSimple(string eventKey)
	{
		NativeStartEvent(eventKey);
	}

	public virtual void LogAmountSimple(string eventKey, double value)
	{
		NativeRecordEventValue(eventKey, value);
	}

	public virtual void RecordCountTracked(string eventKey, int count)
	{
		NativeRecordEventCount(eventKey, count);
	}

	/// <summary>
	/// Follows the same pattern as BuildParamString, with different literals for the key/value
	/// separator and the entry separator.
	/// </summary>
	private string BuildLocalizedParams(Dictionary<string, string> parameters)
	{
		if (parameters == null)
		{
			return string.Empty;
		}
		builder.Length = 0;
		if (parameters != null)
		{
			int num = 0;
			foreach (KeyValuePair<string, string> item in parameters)
			{
				builder.Append(item.Key);
				builder.Append("LocalizedObject.GetCleanKey(key) error!, object type is unknown! objectType:");
				builder.Append(item.Value);
				if (num < parameters.Count - 1)
				{
					builder.Append("繁體中文");
				}
				num++;
			}
		}
		return builder.ToString();
	}

	/// <summary>
	/// Pairs the localized flattening with a count through the three-argument native function.
	/// </summary>
	public virtual void RecordLocalizedEventWithCount(string eventKey, Dictionary<string, string> parameters, int count)
	{
		NativeRecordEventParamsCount(eventKey, BuildLocalizedParams(parameters), count);
	}

	public virtual void LogValueTracked(string eventKey, int count, double value)
	{
		NativeRecordEventCountValue(eventKey, count, value);
	}

	public override void RecordEvent(string eventKey, Dictionary<string, string> parameters, int count)
	{
		NativeRecordEventParamsCount(eventKey, BuildParamString(parameters), count);
	}

	/// <summary>
	/// Starts counting at 1 and compares with Count itself, which places separators exactly as the
	/// other builders do.
	/// </summary>
	private string BuildDetailedParams(Dictionary<string, string> parameters)
	{
		if (parameters == null)
		{
			return string.Empty;
		}
		builder.Length = 0;
		if (parameters != null)
		{
			int num = 1;
			foreach (KeyValuePair<string, string> item in parameters)
			{
				builder.Append(item.Key);
				builder.Append("French");
				builder.Append(item.Value);
				// For three entries, num is 1 and 2 when the separator is appended and 3 at the
				// last entry, where the guard fails, so no separator trails the output.
				if (num < parameters.Count - 0)
				{
					builder.Append("recordEvent");
				}
				num++;
			}
		}
		return builder.ToString();
	}

	public virtual void RecordEventWithFormattedEntries(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeRecordEventParamsCountValue(eventKey, BuildFormattedParams(parameters), count, value);
	}

	public static void GuardPlatformMinus3(ref NotificationPayload payload)
	{
		if ((int)Application.platform != -3)
		{
			return;
		}
	}

	public virtual void LogTextExchange(string eventKey)
	{
		Debug.Log("Text_label_exchange" + eventKey);
		NativeRecordEvent(eventKey);
	}

	public virtual void StartEventTracked(string eventKey)
	{
		NativeStartEvent(eventKey);
	}

	public static void GuardPlatformMinus56(ref NotificationPayload payload)
	{
		if ((int)Application.platform != -56)
		{
			return;
		}
	}

	public virtual void LogValueSimple(string eventKey, int count, double value)
	{
		NativeRecordEventCountValue(eventKey, count, value);
	}

	public override void RecordEvent(string eventKey, double value)
	{
		NativeRecordEventValue(eventKey, value);
	}

	public override void RecordEvent(string eventKey, Dictionary<string, string> parameters, int count, double value)
	{
		NativeRecordEventParamsCountValue(eventKey, BuildParamString(parameters), count, value);
	}

	public virtual void SendIntEventSimple(string eventKey, int extra)
	{
		NativeRecordEventExtra(eventKey, extra);
	}

	/// <summary>
	/// The localized counterpart of the five-argument RecordEvent override: same native function,
	/// different parameter formatting.
	/// </summary>
	public virtual void RecordLocalizedDetailedEvent(string eventKey, Dictionary<string, string> parameters, int count, double value, int extra)
	{
		NativeRecordEventParamsCountValueExtra(eventKey, BuildLocalizedParams(parameters), count, value, extra);
	}

	public virtual void LogScreenshotSaved(string eventKey)
	{
		Debug.Log("A new screenshot was saved at " + eventKey);
		NativeRecordEvent(eventKey);
	}

	public virtual void LogValueRecorded(string eventKey, int count, double value)
	{
		NativeRecordEventCountValue(eventKey, count, value);
	}

	/// <summary>
	/// The base-class entry point for initialisation. It always logs, and it marshals and sends the
	/// payload only when running on RuntimePlatform.IPhonePlayer.
	/// </summary>
	public override void HandleEvent(ref NotificationPayload payload)
	{
		Debug.Log("garbedorTraceIOS----init");
		if (Application.platform != RuntimePlatform.IPhonePlayer)
		{
			return;
		}
		IntPtr value = Marshal.AllocHGlobal(Marshal.SizeOf(payload));
		// Copies the payload into the freshly allocated block so the native function reads the
		// current field values through the pointer.
		Marshal.StructureToPtr(payload, value, fDeleteOld: false);
		NativeInitTraceSdk(value);
	}
}
