using UnityEngine;

/// <summary>
/// Sounds played from an object on the map, through AudioSources on that object, so they follow it
/// and end with it. Clips come from SoundManager.AllClips, indexed by AudioType like SoundManager.
/// </summary>
public class SoundManager3D
{
    /// <summary>
    /// Dropped when sound is switched off. A loop keeps one source per clip on the object, so
    /// playing it again restarts it; one-shots overlap.
    /// </summary>
    public static void PlaySound(GameObject o, AudioType type, bool isLoop = false, float volume = 1)
    {
        if (!DataManager.playerData.settingModel.sound || SoundManager.instance == null)
        {
            return;
        }
        AudioClip clip = SoundManager.instance.AllClips[(int)type];
        if (!isLoop)
        {
            GetAudioSource(o, null).PlayOneShot(clip, volume);
            return;
        }
        AudioSource source = GetAudioSource(o, clip);
        source.clip = clip;
        source.loop = true;
        source.volume = volume;
        source.Play();
    }

    public static void StopSound(GameObject o, AudioType type)
    {
        if (SoundManager.instance == null)
        {
            return;
        }
        AudioClip clip = SoundManager.instance.AllClips[(int)type];
        foreach (AudioSource source in o.GetComponents<AudioSource>())
        {
            if (source.clip == clip)
            {
                source.Stop();
            }
        }
    }

    /// <summary>
    /// The source on o holding clip (null: the one for one-shots), added when there is none.
    /// </summary>
    private static AudioSource GetAudioSource(GameObject o, AudioClip clip)
    {
        foreach (AudioSource source in o.GetComponents<AudioSource>())
        {
            if (source.clip == clip)
            {
                return source;
            }
        }
        AudioSource a = o.AddComponent<AudioSource>();
        a.playOnAwake = false;
        return a;
    }
}
