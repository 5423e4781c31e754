/// <summary>
/// Gives Unity a concrete event logger built on the abstract EventLoggerBase, which declares five
/// abstract members and gives the rest virtual defaults. Only StartEvent, EndEvent(string) and the
/// two RecordEvent overloads taking a count write to Unity's console. Every other override has an
/// empty body, so calls to them do nothing and also suppress the base-class warnings they replace.
/// The base exposes three public Action fields for callers to assign, and no shown code invokes
/// them.
/// </summary>
public class EventLogger: EventLoggerBase {
	public override void EndEvent (string eventName) {
		// No separator is added, so an eventName of "Level1" logs as "EndEventLevel1"; StartEvent
		// builds its message the same way.
		UnityEngine.Debug.Log ("EndEvent" + eventName);
	}
	public override void EndEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count, double value) {
	}
	public override void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count, double value) {
	}
	public override void RecordEvent (string eventName, int count) {
		// For example, eventName "coin" with count 3 logs "RecordEvent[ key:coin count:3]".
		UnityEngine.Debug.Log ("RecordEvent[ key:" + eventName + " count:" + count + "]");
	}
	public override void HandleEvent (ref NotificationPayload payload) {
	}
	public EventLogger () {
	}
	public override void RecordEvent (string eventName, double value) {
	}
	public override void OnUnknownEvent (string eventName) {
	}
	public override void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count) {
		// Neither the name nor the parameters nor the count reach the console; only this fixed
		// text is logged.
		UnityEngine.Debug.Log ("RecordEvent From Editor");
	}
	public override void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count, double value, int amount) {
	}
	public override void HandleEvent (CileadTrace trace) {
	}
	public override void StartEvent (string eventName) {
		UnityEngine.Debug.Log ("StartEvent" + eventName);
	}
	public override void RecordCount (string eventName, int amount) {
	}
	public override void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters) {
	}
	public override void RecordEvent (string eventName) {
	}
	public override void RecordEvent (string eventName, int count, double value) {
	}
}
public abstract class EventLoggerBase {
	/// <summary>
	/// These are plain public delegate fields, so any caller can replace a handler with "=", and
	/// invoking one that was never assigned throws NullReferenceException.
	/// </summary>
	public System.Action OnSessionStart;
	public System.Action OnSessionEnd;
	public System.Action OnFlush;
	 /// <summary>
	 /// Being protected, this constructor can run only through a subclass.
	 /// </summary>
	 protected EventLoggerBase () {
	}
	public abstract void RecordEvent (string eventName, int count);
	public abstract void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count);
	public abstract void StartEvent (string eventName);
	public abstract void EndEvent (string eventName);
	public abstract void EndEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count, double value);
	/// <summary>
	/// Both HandleEvent defaults do nothing, unlike the other virtual members, which log a warning.
	/// </summary>
	public virtual void HandleEvent (CileadTrace trace) {
	}
	/// <summary>
	/// Because the payload is passed by ref, an override can replace the caller's value, while this
	/// default leaves it unchanged.
	/// </summary>
	public virtual void HandleEvent (ref NotificationPayload payload) {
	}
	public virtual void RecordEvent (string eventName) {
		// The default for each optional overload is to log a warning and drop the event, so these
		// warnings appear only for subclasses that don't override the member.
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
	public virtual void RecordEvent (string eventName, double value) {
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
	public virtual void RecordCount (string eventName, int amount) {
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
	public virtual void RecordEvent (string eventName, int count, double value) {
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
	public virtual void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters) {
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
	public virtual void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count, double value) {
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
	public virtual void RecordEvent (string eventName, System.Collections.Generic.Dictionary<string,string> parameters, int count, double value, int amount) {
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
	public virtual void OnUnknownEvent (string eventName) {
		UnityEngine.Debug.LogWarning ("Not Implement!!! Ignore it, if you are in editor");
	}
}
