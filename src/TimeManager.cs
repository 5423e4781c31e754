/*
 * Each frame, Update calls every registered callback; Start registers AccumulateTime, so
 * elapsedTime adds up Unity's frame deltas from then on.
 */
using System;

public class TimeManager : Singleton<TimeManager> {

#region Time Update
	private Action onTimeUpdate;
	private float elapsedTime;
	private void Start() {
		RegisterTimeUpdate(new Action(AccumulateTime));
	}
	/// <summary>
	/// Returns this so calls can be chained; registering one delegate twice makes it run twice per
	/// frame.
	/// </summary>
	public TimeManager RegisterTimeUpdate(Action callback) {
		onTimeUpdate += callback;
		return this;
	}
	public TimeManager UnregisterTimeUpdate(Action callback) {
		onTimeUpdate -= callback;
		return this;
	}
	private void Update() {
		if (onTimeUpdate != null) {
			onTimeUpdate();
		}
	}
#endregion
	private void AccumulateTime() {
		elapsedTime += UnityEngine.Time.deltaTime;
	}
}
