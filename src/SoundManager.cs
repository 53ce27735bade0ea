/*
 * Plays game audio through one MonoBehaviour reached via the static instance set in Awake; Init
 * must run before playback so the default source and the per-clip playing flags exist. One-shot
 * sounds share the default AudioSource, while each looping AudioType takes its own source from a
 * reusable pool and keeps it in AllUsingAudioSource until stopped. Clips and flags are indexed by
 * the AudioType's integer value, so AllClips must be ordered to match that enum. Fades run as
 * coroutines that change volume once per fixed update and read the playing flags to notice stops
 * or replays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
public class SoundManager : MonoBehaviour {
    public static SoundManager instance;
    private AudioSource defaultAudioSource;
    public List<AudioClip> AllClips = new List<AudioClip>();
    private List<bool> AllClipsIsPlaying = new List<bool>();
    private Queue<AudioSource> pool = new Queue<AudioSource>();
    public static AudioType BUTTON_DEFAULT_AUTIO = AudioType._点击按钮短音;
    private Dictionary<AudioType, AudioSource> AllUsingAudioSource = new Dictionary<AudioType, AudioSource>();
    void Awake() {
        instance = this;
    }
    public void Init() {
        defaultAudioSource = gameObject.AddComponent<AudioSource>();
        defaultAudioSource.playOnAwake = false;
        for (int i = 0; i < AllClips.Count; i++) {
            AllClipsIsPlaying.Add(false);
        }
    }
    /// <summary>
    /// An empty pool gets a new looping, non-autoplay source added to this GameObject; sources go
    /// back to the queue rather than being destroyed.
    /// </summary>
    private static AudioSource GetAudioSource() {
        if (instance.pool.Count <= 0) {
            AudioSource a = instance.gameObject.AddComponent<AudioSource>();
            a.playOnAwake = false;
            a.loop = true;
            instance.pool.Enqueue(a);
        }
        return instance.pool.Dequeue();
    }
    private static void PushBackAudioSource(AudioSource source) {
        instance.pool.Enqueue(source);
    }
    public static void PlayLoopSound(AudioType type, float volume = 1, float fadeInSpeed = 0, ulong delayWithMillionSeconds = 0, bool isMusic = false) {
        // Music is gated by the music setting and everything else by the sound setting.
        if (!DataManager.playerData.settingModel.music && isMusic) {
            return;
        }
        if (!DataManager.playerData.settingModel.sound && !isMusic) {
            return;
        }
        // A type that is already playing or fading out reuses its registered source, so replaying
        // restarts it rather than layering a second copy.
        if (!instance.AllUsingAudioSource.ContainsKey(type)) {
            instance.AllUsingAudioSource.Add(type, GetAudioSource());
        }
        int index = (int)type;
        AudioClip a = instance.AllClips[index];
        instance.AllUsingAudioSource[type].clip = a;
        // AudioSource.Play(ulong) treats its argument as a delay counted in samples at 44.1 kHz.
        instance.AllUsingAudioSource[type].Play(delayWithMillionSeconds);
        instance.AllClipsIsPlaying[index] = true;
        if (fadeInSpeed > 0) {
            // With a fade, volume starts at 0 and FadeInSound raises it by fadeInSpeed per fixed
            // update; a speed of 0.1 toward 0.5 takes about six steps.
            ChangeLoopSoundVolume(type, 0);
            instance.StartCoroutine(FadeInSound(type, volume, fadeInSpeed));
        } else {
            ChangeLoopSoundVolume(type, volume);
        }
    }
    public static void StopLoopSound(AudioType type, float FadeOutSpeed = 0, bool isMusic = false) {
        if (instance == null) {
            return;
        }
        if (instance.AllUsingAudioSource.ContainsKey(type)) {
            int index = (int)type;
            instance.AllClipsIsPlaying[index] = false;
            AudioSource currentAudios = instance.AllUsingAudioSource[type];
            // Without a fade the source is stopped, pooled and unregistered at once; with a fade
            // those steps happen when FadeOutSound finishes.
            if (FadeOutSpeed <= 0) {
                currentAudios.Stop();
                PushBackAudioSource(currentAudios);
                instance.AllUsingAudioSource.Remove(type);
            } else {
                instance.StartCoroutine(FadeOutSound(type, FadeOutSpeed));
            }
        }
    }
    public static void ChangeLoopSoundVolume(AudioType type, float volume) {
        if (instance.AllUsingAudioSource.ContainsKey(type)) {
            instance.AllUsingAudioSource[type].volume = volume;
        }
    }
    public static void PlayOneShotSound(AudioType type, float volume = 1) {
        if (!DataManager.playerData.settingModel.sound) {
            return;
        }
        if (instance == null) {
            return;
        }
        AudioClip a = instance.AllClips[(int)type];
        instance.defaultAudioSource.PlayOneShot(a, volume);
    }
    /// <summary>
    /// Stops early if the same type is played again meanwhile, because the flag flips back to true;
    /// it then leaves the restarted source playing and registered.
    /// </summary>
    static IEnumerator FadeOutSound(AudioType type, float FadeOutSpeed) {
        int index = (int)type;
        while (instance.AllUsingAudioSource[type].volume >= 0.005f && !instance.AllClipsIsPlaying[index]) {
            instance.AllUsingAudioSource[type].volume -= FadeOutSpeed;
            yield return new WaitForFixedUpdate();
        }
        if (instance.AllClipsIsPlaying[index]) {
            yield break;
        }
        instance.AllUsingAudioSource[type].Stop();
        PushBackAudioSource(instance.AllUsingAudioSource[type]);
        instance.AllUsingAudioSource.Remove(type);
    }
    static IEnumerator FadeInSound(AudioType type, float to, float FadeInSpeed) {
        int index = (int)type;
        Debug.Log(type);
        // Raising stops once StopLoopSound clears the flag or the volume passes the target.
        while (instance.AllClipsIsPlaying[index] && instance.AllUsingAudioSource[type].volume <= to) {
            instance.AllUsingAudioSource[type].volume += FadeInSpeed;
            yield return new WaitForFixedUpdate();
        }
    }
}
