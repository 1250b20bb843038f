/*
 * Plays and stops the game's music and sound effects, held as one scene-wide instance set in
 * Awake. The theme and day-off songs exclude each other: activating one stops the other. Each
 * effect method starts its source only if it is not already playing, so repeated calls don't
 * restart the clip, and passing false stops it. TorcidaLoopAudioSourceVolumeDown is a coroutine
 * the caller must start with StartCoroutine; it lowers the crowd loop's volume for a while and
 * raises it back.
 */
using System.Collections;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;
	public AudioSource ThemeSongAudioSource;
	public AudioSource DayoffSongAudioSource;
	public AudioSource KickAudioSource;
	public AudioSource PassAudioSource;
	public AudioSource TorcidaLoopAudioSource;
	public AudioSource TorcidaGolAudioSource;
	public AudioSource SuccessAudioSource;
	public AudioSource ApitoLongoAudioSource;
	public AudioSource ApitoDuploAudioSource;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// True stops the day-off song and starts the theme unless it is already playing. False stops
	/// only the theme and leaves the day-off song as it is.
	/// </summary>
	public void ThemeSongActive(bool active)
	{
		if (active) {
			if (DayoffSongAudioSource.isPlaying) {
				DayoffSongAudioSource.Stop();
			}
			if (!ThemeSongAudioSource.isPlaying) {
				ThemeSongAudioSource.Play ();
			}
		} else {
			ThemeSongAudioSource.Stop ();
		}
	}

	public void DayoffSongActive(bool active)
	{
		if (active) {
			if (ThemeSongAudioSource.isPlaying) {
				ThemeSongAudioSource.Stop();
			}
			if (!DayoffSongAudioSource.isPlaying) {
				DayoffSongAudioSource.Play ();
			}
		} else {
			DayoffSongAudioSource.Stop ();
		}
	}

	/// <summary>
	/// This pattern holds for every effect method below: Play is skipped while the source is
	/// playing, so a call in mid-clip neither restarts nor layers the sound.
	/// </summary>
	public void KickAudioSourceActive(bool active)
	{
		if (active) {
			if (!KickAudioSource.isPlaying) {
				KickAudioSource.Play ();
			}
		} else {
			KickAudioSource.Stop ();
		}
	}

	public void PassAudioSourceActive(bool active)
	{
		if (active) {
			if (!PassAudioSource.isPlaying) {
				PassAudioSource.Play ();
			}
		} else {
			PassAudioSource.Stop ();
		}
	}

	public void TorcidaLoopAudioSourceActive(bool active)
	{
		if (active) {
			if (!TorcidaLoopAudioSource.isPlaying) {
				TorcidaLoopAudioSource.Play ();
			}
		} else {
			TorcidaLoopAudioSource.Stop ();
		}
	}

	public void TorcidaGolAudioSourceActive(bool active)
	{
		if (active) {
			if (!TorcidaGolAudioSource.isPlaying) {
				TorcidaGolAudioSource.Play ();
			}
		} else {
			TorcidaGolAudioSource.Stop ();
		}
	}

	public void SuccessAudioSourceActive(bool active)
	{
		if (active) {
			if (!SuccessAudioSource.isPlaying) {
				SuccessAudioSource.Play ();
			}
		} else {
			SuccessAudioSource.Stop ();
		}
	}

	public void ApitoLongoAudioSourceActive(bool active)
	{
		if (active) {
			if (!ApitoLongoAudioSource.isPlaying) {
				ApitoLongoAudioSource.Play ();
			}
		} else {
			ApitoLongoAudioSource.Stop ();
		}
	}

	public void ApitoDuploAudioSourceActive(bool active)
	{
		if (active) {
			if (!ApitoDuploAudioSource.isPlaying) {
				ApitoDuploAudioSource.Play ();
			}
		} else {
			ApitoDuploAudioSource.Stop ();
		}
	}

	/// <summary>
	/// Volume drops by 0.1 every 0.2 s from 0.9 to 0.5, holds for 6 s, then climbs back to 1. That
	/// takes about 7.8 s: 1.0 s down, 6 s held and 0.8 s up. The values are absolute, so a loop
	/// that started below 1 still ends at 1.
	/// </summary>
	public IEnumerator TorcidaLoopAudioSourceVolumeDown()
	{
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.9f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.8f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.7f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.6f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.5f;
		yield return new WaitForSeconds(6);
		TorcidaLoopAudioSource.volume = 0.6f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.7f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.8f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 0.9f;
		yield return new WaitForSeconds(0.2f);
		TorcidaLoopAudioSource.volume = 1;
	}
}
