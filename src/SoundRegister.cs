/*
 * Registers the serialized sound and music entries with the SoundManager singleton on enable, and
 * removes the same entries through Clear, which runs on disable only when IsAutomaticClear is set.
 * If InstanceAwake() returns null, both paths return without touching either array.
 */
using UnityEngine;

public class SoundRegister : MonoBehaviour
{
	[SerializeField]
	[Header("REFERENCES")]
	private SoundProperties[] soundItems;
	[SerializeField]
	private MusicProperties[] musicItems;
	
	[SerializeField]
	[Header("CONFIG")]
	[Tooltip("It auto clear the sound and music when disable. Register again when enabled.")]
	private bool IsAutomaticClear;

	protected void OnEnable()
	{
		if (object.ReferenceEquals(Singleton<SoundManager>.InstanceAwake(), null))
		{
			return;
		}
		for (int i = 0; i < soundItems.Length; i++)
		{
			Singleton<SoundManager>.Instance.RegisterSound(soundItems[i]);
		}
		for (int i = 0; i < musicItems.Length; i++)
		{
			Singleton<SoundManager>.Instance.RegisterMusic(musicItems[i]);
		}
	}

	protected void OnDisable()
	{
		if (IsAutomaticClear)
		{
			Clear();
		}
	}

	/// <summary>
	/// Public, so removal can also be triggered by hand.
	/// </summary>
	public void Clear()
	{
		if (object.ReferenceEquals(Singleton<SoundManager>.InstanceAwake(), null))
		{
			return;
		}
		for (int i = 0; i < soundItems.Length; i++)
		{
			Singleton<SoundManager>.Instance.RemoveSound(soundItems[i]);
		}
		for (int i = 0; i < musicItems.Length; i++)
		{
			Singleton<SoundManager>.Instance.RemoveMusic(musicItems[i]);
		}
	}
}
