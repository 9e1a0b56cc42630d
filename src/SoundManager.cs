using System.Collections.Generic;
using UnityEngine;
using WW;

/// <summary>
/// The pad client's sounds, on the persistent AuxiliaryObj: its first AudioSource plays the music,
/// the second the effects. Sound ids are DBSources rows, whose dataName names a clip under
/// Resources/Audio.
/// </summary>
public class SoundManager : MonoSingleton<SoundManager>
{
    public Dictionary<string, AudioClip> SoundDictionary = new Dictionary<string, AudioClip>();

    private AudioSource bgAudio;
    private AudioSource effectAudio;

    private void Awake()
    {
        mInstance = this;
        foreach (AudioClip clip in Resources.LoadAll<AudioClip>("Audio"))
        {
            if (!SoundDictionary.ContainsKey(clip.name))
            {
                SoundDictionary.Add(clip.name, clip);
            }
        }
        AudioSource[] sources = GetComponents<AudioSource>();
        bgAudio = sources.Length > 0 ? sources[0] : gameObject.AddComponent<AudioSource>();
        effectAudio = sources.Length > 1 ? sources[1] : gameObject.AddComponent<AudioSource>();
    }

    private string GetAudioName(int id)
    {
        DBSources sources = DBSources.Get(id);
        if (sources == null)
        {
            Log.error("没有找到音效" + id);
            return "";
        }
        return sources.dataName;
    }

    /// <summary>
    /// Plays music id in a loop, when music is on (GameInit.YinYueOpen).
    /// </summary>
    public void PlayBGaudio(int audioId)
    {
        string audioName = GetAudioName(audioId);
        if (!SoundDictionary.ContainsKey(audioName))
        {
            return;
        }
        bgAudio.clip = SoundDictionary[audioName];
        bgAudio.loop = true;
        if (GameInit.YinYueOpen)
        {
            bgAudio.Play();
        }
    }

    public void stopGaudio()
    {
        bgAudio.Stop();
    }

    /// <summary>
    /// Plays effect id once, when sounds are on (GameInit.YinXiaoOpen).
    /// </summary>
    public void PlayAudioEffect(int audioId)
    {
        string audioName = GetAudioName(audioId);
        if (!SoundDictionary.ContainsKey(audioName))
        {
            return;
        }
        effectAudio.clip = SoundDictionary[audioName];
        effectAudio.loop = false;
        if (GameInit.YinXiaoOpen)
        {
            effectAudio.Play();
        }
    }
}
