/*
 * Plays the game's sounds, music and box effects through a static Instance that is found lazily.
 * Each PlayXxxSound method checks muteSound and a non-null clip, then plays a one-shot clip at the
 * world origin. The muteMusic setter starts or stops the looping background source.
 * CreateExplosion spawns a tinted particle burst. PlayBoxColorMixAnimation fades two boxes to
 * their stage colour with coroutines, and boxesFading counts the fades still running.
 * ResetForNewLevel stops those coroutines and zeroes the count.
 */
using System;
using System.Collections.Generic;
using System.Collections; //required for Coroutines


public class SpecialeffectsScript : UnityEngine.MonoBehaviour {

	//box explosion animation
	public UnityEngine.GameObject explosionPrefab;

	//sounds
	public UnityEngine.AudioClip clickSound;
	public UnityEngine.AudioClip mixSound;
	public UnityEngine.AudioClip backSound;
	public UnityEngine.AudioClip starGrowinSound;
	public UnityEngine.AudioClip fallSound;
	public UnityEngine.AudioClip boxSwipe;
	public UnityEngine.AudioClip unlockSound;
	public UnityEngine.AudioClip[] explosionSounds;
	public UnityEngine.AudioClip afterExplosionSound;
	public UnityEngine.AudioClip newHighscoreSound;
	public UnityEngine.AudioSource bgMusicSource;

	public UnityEngine.GameObject colorMixParticleSystem;

	float fadeDuration = 0.7f;

	private static SpecialeffectsScript _instance = null;
	public static SpecialeffectsScript Instance
	{
		get
		{
			if (_instance == null)
			{
				// FindObjectsOfTypeAll also returns inactive objects. If no SpecialeffectsScript
				// is loaded, indexing [0] throws, so every static method here needs one to exist.
				_instance = (SpecialeffectsScript)UnityEngine.Resources.FindObjectsOfTypeAll(typeof(SpecialeffectsScript))[0];
			}
			return _instance;
		}
	}

	/// <summary>
	///     Mute sounds here.
	/// </summary>
	public static bool muteSound {
		get {
			return m_muteSound;
		}
		// Only the flag changes here. Clips already started by PlayClipAtPoint keep playing, and
		// only later Play calls are silenced.
		set {
			if (value) {
				if (!m_muteSound) {
					m_muteSound = true;
				}
			}
			else {
				if (m_muteSound) {
					m_muteSound = false;
				}
			}
		}
	}
	public static bool m_muteSound;

	public static bool muteMusic {
		get {
			return m_muteMusic;
		}
		// Music is started or stopped only on an actual change, so setting the same value twice
		// does not restart the track.
		set {
			if (value) {
				if (!m_muteMusic) {
					m_muteMusic = true;
					stopPlayingMusic();
				}
			}
			else {
				if (m_muteMusic) {
					m_muteMusic = false;
					startPlayingMusic();
				}
			}
		}
	}
	/// <summary>
	/// Writing this public field directly skips the start and stop calls made by the muteMusic
	/// setter.
	/// </summary>
	public static bool m_muteMusic;

	/// <summary>
	/// Nonzero while any BoxColorFade coroutine is running. Each fade adds one on entry and removes
	/// one on every exit path.
	/// </summary>
	public static int boxesFading = 0;

	void Start() {
		// Looping is set before the first Play, so the background track repeats once it starts.
		bgMusicSource.loop = true;
		if (!muteMusic) {
			startPlayingMusic();
		}
	}

	// Update is called once per frame
	void Update() {

	}

	public static void ResetForNewLevel() {
		// Stopped fades never reach their decrement, so the counter must be reset here by hand or
		// it would stay above zero.
		Instance.StopAllCoroutines();
		boxesFading = 0;
	}

	public static void startPlayingMusic() {
		// The isPlaying check keeps a second start from rewinding a track that is already playing.
		if (Instance.bgMusicSource != null && !muteMusic && !Instance.bgMusicSource.isPlaying) {
			Instance.bgMusicSource.Play();
		}
	}

	public static void stopPlayingMusic() {
		if (Instance.bgMusicSource != null) {
			Instance.bgMusicSource.Stop();
		}
	}

	/// <summary>
	///     Creates explosion animation on the specified pos.
	/// </summary>
	/// <param name="pos">World Pos.</param>
	public static void CreateExplosion(UnityEngine.Vector3 pos, UnityEngine.Color color) {
		// The explosion is always placed at z -0.5, whatever pos.z is.
		UnityEngine.GameObject explosion = UnityEngine.Object.Instantiate(Instance.explosionPrefab, new UnityEngine.Vector3(pos.x, pos.y, -0.5f), new UnityEngine.Quaternion(0, 0, 0, 0));
		UnityEngine.ParticleAnimator part = explosion.GetComponent<UnityEngine.ParticleAnimator>();

		var colorAnimation = part.colorAnimation;

		// Every colour key takes the box colour. The last two keys then get alpha 150/255 (about
		// 0.59) and 0, so the burst fades out. At least two keys are needed.
		for (int i = 0; i < colorAnimation.Length; ++i) {
			colorAnimation[i] = color;
		}

		colorAnimation[colorAnimation.Length - 2].a = 150f / 255f;
		colorAnimation[colorAnimation.Length - 1].a = 0f;

		// The edited array is assigned back so the animator takes the new colours.
		part.colorAnimation = colorAnimation;

		// The burst object is removed 0.9 seconds after it is created.
		UnityEngine.Object.Destroy(explosion, 0.9f);

	}

	/// <summary>
	///     Plays the explosion sound with the specified index
	/// </summary>
	/// <param name="index">Index of explosion sound.</param>
	public static void CreateExplosionSound(int index) {
		// An out-of-range index is ignored silently. For example, index 3 with three clips plays
		// nothing.
		if (index < 0 || Instance.explosionSounds.Length <= index) {
			return;
		}

		if (!muteSound) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.explosionSounds[index], UnityEngine.Vector3.zero);
		}
	}

	public static void PlayAfterExplosionSound() {
		if (!muteSound && Instance.afterExplosionSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.afterExplosionSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayClickSound() {
		if (!muteSound && Instance.clickSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.clickSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayMixSound() {
		if (!muteSound && Instance.mixSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.mixSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayBoxSwipeAnimation() {
		if (!muteSound && Instance.boxSwipe != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.boxSwipe, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayBackSound() {
		if (!muteSound && Instance.backSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.backSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayGrowingSound() {
		if (!muteSound && Instance.starGrowinSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.starGrowinSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayFallingSound() {
		if (!muteSound && Instance.fallSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.fallSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayNewHighscoreSound() {
		if (!muteSound && Instance.newHighscoreSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.newHighscoreSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayUnlockSound() {
		if (!muteSound && Instance.unlockSound != null) {

			UnityEngine.AudioSource.PlayClipAtPoint(Instance.unlockSound, UnityEngine.Vector3.zero);
		}
	}

	public static void PlayBoxColorMixAnimation(BoxScript box1, BoxScript box2) {
		// Achievement 1 is unlocked on every colour mix.
		AchievmentsScript.unlockAchievement(1);
		Instance.StartCoroutine(Instance.BoxColorFade(box1));
		Instance.StartCoroutine(Instance.BoxColorFade(box2));
		PlayMixSound();
		// Each particle system sits one unit in front of its box on z and lives exactly as long as
		// the 0.7 second colour fade.
		UnityEngine.GameObject particleParent = UnityEngine.Object.Instantiate(Instance.colorMixParticleSystem);
		particleParent.gameObject.transform.position = box1.gameObject.transform.position + new UnityEngine.Vector3(0, 0, -1);
		UnityEngine.Object.Destroy(particleParent, Instance.fadeDuration);
		UnityEngine.GameObject particle = UnityEngine.Object.Instantiate(Instance.colorMixParticleSystem);
		particle.gameObject.transform.position = box2.gameObject.transform.position + new UnityEngine.Vector3(0, 0, -1);
		UnityEngine.Object.Destroy(particle, Instance.fadeDuration);
	}

	/// <summary>
	/// The box is lerped from its current colour to CampaignLevels.stageColor[box.tip] over
	/// fadeDuration, using the time elapsed. At 60 fps, after about 21 frames (0.35 s) the blend
	/// factor is 0.5. isBeingColored stays true until the fade finishes.
	/// </summary>
	private IEnumerator BoxColorFade(BoxScript box) {
		boxesFading++;
		box.isBeingColored = true;
		UnityEngine.Color startColor = box.boxImage.color;
		UnityEngine.Color targetColor = CampaignLevels.stageColor[box.tip];
		float bigDelta = 0;

		while (bigDelta <= fadeDuration) {
			// A box destroyed mid-fade compares equal to null in Unity, so the loop stops instead
			// of touching a dead object.
			if(box == null) {
				break;
			}
			box.boxImage.color = UnityEngine.Color.Lerp(startColor, targetColor, bigDelta / fadeDuration);
			bigDelta += UnityEngine.Time.deltaTime;
			yield return null;
		}
		if(box == null) {
			boxesFading--;
			yield break;
		}
		// The loop can end with the blend just short of 1, so the exact target colour is set at
		// the end.
		box.boxImage.color = targetColor;
		box.isBeingColored = false;
		boxesFading--;
	}
}
