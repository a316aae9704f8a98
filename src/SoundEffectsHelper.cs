/*
 * Plays one-shot sound effects. Awake stores the component in the static Instance, so callers
 * reach it without holding a reference. Each effect method passes its own clip field to MakeSound,
 * which plays that clip once at this object's position.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects at the helper's position; each sound makes a "One shot audio"
/// object.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour {

	/// <summary>
	/// Holds the last helper to run Awake. It is null until one has woken, so a call through it
	/// before then throws a NullReferenceException.
	/// </summary>
	public static SoundEffectsHelper Instance;

	public AudioClip HornSound;
	public AudioClip ButtonClickSound;
	public AudioClip Voice1Sound;
	public AudioClip Voice2Sound;
	public AudioClip Voice3Sound;
	public AudioClip Voice4Sound;
	public AudioClip ScoreSound;
	public AudioClip WhooshSound;
	public AudioClip LowCrashSound;
	public AudioClip HighCrashSound;
	public AudioClip GearShiftSound;
	public AudioClip EngineSound;

	void Awake()
	{
		Instance = this;
	}

	public void HornSoundEffect()
	{
		MakeSound(HornSound);
	}

	public void ButtonClickSoundEffect()
	{
		MakeSound(ButtonClickSound);
	}

	public void Voice1Effect()
	{
		MakeSound(Voice1Sound);
	}

	public void Voice2Effect()
	{
		MakeSound(Voice2Sound);
	}

	public void Voice3Effect()
	{
		MakeSound(Voice3Sound);
	}

	public void Voice4Effect()
	{
		MakeSound(Voice4Sound);
	}

	public void ScoreSoundEffect()
	{
		MakeSound(ScoreSound);
	}

	public void WhooshSoundEffect()
	{
		MakeSound(WhooshSound);
	}

	public void LowCrashEffect()
	{
		MakeSound(LowCrashSound);
	}

	public void HighCrashEffect()
	{
		MakeSound(HighCrashSound);
	}

	public void GearShiftSoundEffect()
	{
		MakeSound(GearShiftSound);
	}

	public void EngineSoundEffect()
	{
		MakeSound(EngineSound);
	}

	void MakeSound(AudioClip clip)
	{
		// Each call makes its own temporary source, so effects can overlap without cutting each
		// other off.
		AudioSource.PlayClipAtPoint(clip, transform.position);
	}
}
