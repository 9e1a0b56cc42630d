/*
 * Shows the clock, battery level and network type on NGUI labels, and plays game audio.
 * BatteryAndTime checks the "fps.Show" system flag once at start, then refreshes its labels from
 * coroutines. D_SoundManager loads every clip under Resources/Audio into a dictionary keyed by
 * clip name. It maps numeric ids to those names through the cq_info_music table and plays them on
 * child AudioSources in fixed slots: 0 for background music, 1 for UI sounds and 2 for effects.
 * The GameInit.YinYueOpen flag gates background music and the GameInit.YinXiaoOpen flag gates the
 * other sounds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WW;
using System.IO;
public class BatteryAndTime : MonoBehaviour {
    public UILabel netUilabel;
    public UILabel battery;

    private string _time = string.Empty;

    private string _battery = string.Empty;

    private void Start()
    {
           // When the flag is false both labels are hidden and neither coroutine is started, so
           // nothing ever updates them. The coroutines are started by name, so renaming UpdataTime
           // or UpdataBattery means changing these strings too.
           if (UtilEnum.getSystemValueBool("fps.Show"))
        {
            StartCoroutine("UpdataTime");
            StartCoroutine("UpdataBattery");
            netUilabel.gameObject.SetActive(true);
            battery.gameObject.SetActive(true);
        }
        else
        {
            netUilabel.gameObject.SetActive(false);
            battery.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The first pass aligns to the next minute boundary: at 10:05:42 it waits 60 - 42 = 18 s, then
    /// repeats every 60 s. Fields are not zero-padded, so 10:05 is stored as "10:5". The text only
    /// goes into _time.
    /// </summary>
    private IEnumerator UpdataTime()
    {
        var time = System.DateTime.Now;
        _time = string.Format("{0}:{1}", time.Hour, time.Minute);
        yield return new WaitForSeconds(60f - time.Second);

        while (true)
        {
            time = System.DateTime.Now;
            _time = string.Format("{0}:{1}", time.Hour, time.Minute);
            yield return new WaitForSeconds(60f);
        }
    }

    /// <summary>
    /// Refreshes the battery label and the network label right away, then every 300 s (60 * 5).
    /// </summary>
    private IEnumerator UpdataBattery()
    {
        while (true)
        {
            _battery = GetBatteryLevel().ToString();
            battery.text = _battery;
            getNet();
            yield return new WaitForSeconds(60 * 5);
        }
    }


    /// <summary>
    /// Reads the percentage from the Android sysfs capacity file. On other platforms, or when
    /// reading or parsing fails (which is logged), it returns -1, and the label then shows "-1".
    /// </summary>
    private int GetBatteryLevel()
    {

         if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                string path = "/sys/class/power_supply/battery/capacity"; 
                var power = int.Parse(File.ReadAllText(path));
 
               return power;
            }
            catch (System.Exception e)
            {
                Debug.LogError("Failed to read battery power; " + e.Message);
            }
        }
        return -1;
    }

    /// <summary>
    /// Nothing is written when netUilabel is null. Otherwise each of Unity's three reachability
    /// values has its own branch, so the label is always set.
    /// </summary>
    private void getNet()
    {
	if (netUilabel != null)
	{
	    if (Application.internetReachability == NetworkReachability.NotReachable)
	    {
		netUilabel.text = "当前网络：不可用";
	    }
	    else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
	    {
		netUilabel.text = "当前网络：3G/4G";
	    }
	    else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
	    {
		netUilabel.text = "当前网络 : WIFI";
	    }
	}
        
    }
}

public class ColorTool : Singleton<ColorTool>
{
}

public class D_SoundManager : MonoSingleton<D_SoundManager>
{
    /// <summary>
    /// Keys are clip names from Resources/Audio. The id-based methods reach a key through
    /// GetAudioName.
    /// </summary>
    private Dictionary<string, AudioClip> mSoundDictionary;

    /// <summary>
    /// Awake overwrites any inspector value with the child sources in hierarchy order. The slot-2
    /// methods need at least three child AudioSources.
    /// </summary>
    public AudioSource[] mAudioSources;

    [HideInInspector] public AudioSource mBgAudioSource;

    private void Awake()
    {
        mSoundDictionary = new Dictionary<string, AudioClip>();
        var clips = Resources.LoadAll<AudioClip>("Audio");
        mAudioSources = GetComponentsInChildren<AudioSource>();
        mBgAudioSource = mAudioSources[0];
        // Dictionary.Add throws if two clips under Resources/Audio share a name.
        foreach (var clip in clips) mSoundDictionary.Add(clip.name, clip);
    }

    private void Start()
    {
    }

    /// <summary>
    /// Music only starts when GameInit.YinYueOpen is set and the source is idle. Otherwise the clip
    /// is just assigned, so a later PlayBG can start it. Loop and volume are applied after Play,
    /// within the same call.
    /// </summary>
    public void PlayBGAudio(int audioId, bool isLoop = true, float volume = 1.0f)
    {
        var a = GetAudioName(audioId);
        if (mSoundDictionary.ContainsKey(a))
        {
            mBgAudioSource.clip = mSoundDictionary[a];
            if (GameInit.YinYueOpen)
                if (!mBgAudioSource.isPlaying)
                    mBgAudioSource.Play();
            mBgAudioSource.loop = isLoop;
            mBgAudioSource.volume = volume;
        }
    }

    public void StopPlayBg()
    {
        mBgAudioSource.Stop();
    }

    public void PlayBG()
    {
        mBgAudioSource.Play();
    }


    public void StopPlayEffect()
    {
        // The loop starts at 1 so the background source in slot 0 keeps playing.
        for (var i = 1; i < mAudioSources.Length; i++) mAudioSources[i].Stop();
    }

    public void StopPlayEffect(string child)
    {
        // child is a path below this object, resolved by Transform.Find.
        transform.Find(child).GetComponent<AudioSource>().Stop();
    }

    public void StopPlayEffect(int child)
    {
        Log.error("StopPlayEffect:" + child);
        // child indexes mAudioSources directly, and index 0 is the background source.
        mAudioSources[child].Stop();
    }

    public void PlayEffect()
    {
    }

    
    /// <summary>
    /// Uses slot 2 under the effects flag. Play is skipped while slot 2 reports that it is playing,
    /// but clip, volume and loop are still set.
    /// </summary>
    public void PlayAudioEffect(int audioId, float volume = 1.0f,bool loop=false)
    {
        var name = GetAudioName(audioId);
        if (mSoundDictionary.ContainsKey(name))
        {
            mAudioSources[2].clip = mSoundDictionary[name];
            if (GameInit.YinXiaoOpen)
                if (!mAudioSources[2].isPlaying)
                    mAudioSources[2].Play();
            mAudioSources[2].volume = volume;
            mAudioSources[2].loop = loop;
        }
        else
            Log.error("找不到该音效" + name);
    }

    /// <summary>
    /// Follows the same pattern as PlayAudioEffect on slot 1, but an unknown name is not logged.
    /// </summary>
    public void PlayAudioUI(int audioId,float volume=1.0f,bool loop=false)
    {
        var name = GetAudioName(audioId);
        if (mSoundDictionary.ContainsKey(name))
        {

            mAudioSources[1].clip = mSoundDictionary[name];
            if (GameInit.YinXiaoOpen)
                if (!mAudioSources[1].isPlaying)
                    mAudioSources[1].Play();
            mAudioSources[1].volume = volume;
            mAudioSources[1].loop = loop;
        }
    }
    /// <summary>
    /// Plays on a source the caller supplies instead of one of the manager's slots.
    /// </summary>
    public void PlayAudioRole(int audioId,AudioSource audio, float volume = 1.0f, bool loop = false)
    {
        var name = GetAudioName(audioId);
        if (mSoundDictionary.ContainsKey(name))
        {
            audio.clip = mSoundDictionary[name];
            if (GameInit.YinXiaoOpen)
                if (!audio.isPlaying)
                    audio.Play();
            audio.volume = volume;
            audio.loop = loop;
        }
    }

      public void PlayAudioRole(string audioName, AudioSource audio, float volume = 1.0f, bool loop = false)
    {
        var name = audioName;
        if (mSoundDictionary.ContainsKey(name))
        {
            audio.clip = mSoundDictionary[name];
            if (GameInit.YinXiaoOpen)
                if (!audio.isPlaying)
                    audio.Play();
            audio.volume = volume;
            audio.loop = loop;
        }
    }
    /// <summary>
    /// Each call creates a new GameObject named after the clip, with its own AudioSource, so
    /// overlapping sounds don't share a slot.
    /// </summary>
    public void AddAudioEffect(int audioId,float volume = 1.0f,bool loop=false)
    {
        var name = GetAudioName(audioId);
        if (mSoundDictionary.ContainsKey(name))
        {
            var audio = new GameObject(name).AddComponent<AudioSource>();
            audio.clip = mSoundDictionary[name];
            if (GameInit.YinXiaoOpen)
                if (!audio.isPlaying)
                    audio.Play();
            audio.volume = volume;
            audio.loop = loop;
        }
    }


    /// <summary>
    /// PlayClipAtPoint plays a one-shot at a world position with i as the volume. It is skipped
    /// entirely when effects are off.
    /// </summary>
    public void PlayPointEffect(int audioId, Vector3 point,  float i = 1)
    {
        var a=GetAudioName(audioId);
        if (mSoundDictionary.ContainsKey(a) && GameInit.YinXiaoOpen  )
            AudioSource.PlayClipAtPoint(mSoundDictionary[a], point, i);
    }

    public void PlayPointEffect(string  audioId, Vector3 point, float i = 1)
    {
        var a = audioId;
        if (mSoundDictionary.ContainsKey(a) && GameInit.YinXiaoOpen)
            AudioSource.PlayClipAtPoint(mSoundDictionary[a], point, i);
    }

    private void OnDisable()
    {
        // Disabling the manager stops the music and every effect slot from 1 upward.
        StopPlayBg();
        StopPlayEffect();
    }

    /// <summary>
    /// Looks up the music-table row by id, querying twice. For a missing id it logs and returns an
    /// empty name.
    /// </summary>
    private string GetAudioName(int id)
    {

        if (GameData.getInstance.getTableByID<cq_info_music>(TABLE_NAME.cq_info_music, id)!=null)
        {
            return GameData.getInstance.getTableByID<cq_info_music>(TABLE_NAME.cq_info_music, id).Musicname;
        }
        else
        {
            Debug.LogError("没有找到音效" + id);
            return "";
        }
    }
}
