/*
 * Plays named sound effects and background music, using one AudioSource per clip on a single
 * GameObject that persists across scenes. getAudioService creates that object and this component
 * on first use. Unity then calls Start, which loads each clip from Resources under sounds/ and
 * maps its name to its source. The play, pause and stop methods all look up their source by name
 * through getAudioSourceFromName, so they need Start to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class JinxAudioService : MonoBehaviour,AudioService {

    /// <summary>
    /// This is the shared instance. Unity's overloaded bool test also treats a destroyed component
    /// as false, so getAudioService rebuilds it in that case.
    /// </summary>
    public static JinxAudioService AudioService;
    private static GameObject AudioGameObject;
   
    private Dictionary<string, AudioSource> audioSources = new Dictionary<string, AudioSource>();

    private string[] audioName =
    {
        "AccountAdd",
        "Behurt",
        "ChangeRoad",
        "ClickButton",
        "CommonAttack",
        "CommonAttackFeedBack",
        "FallToDeath",
        "GetEnergy",
        "Jump",
        "KilledByMonster",
        "Knock",
        "KnockToDeath",
        "MonsterCommonAttack",
        "MonsterCommonAttackTalk",
        "MonsterDie",
        "MonsterIdle",
        "Slope",
        "StartGame",
        "Step",
        "UIAccount",
        "bgm",
    };
    public float Volume = 1f;

    public static JinxAudioService getAudioService()
    {
        if (!AudioService)
        {
            AudioGameObject = new GameObject("AudioManager");
            // Keeps the audio object and all its sources alive when scenes change.
            DontDestroyOnLoad(AudioGameObject);
            AudioService = AudioGameObject.AddComponent<JinxAudioService>();
        }
        return AudioService;
    }

    void Start()
    {
        this.LoadAudioSources();
        
    }
    void Update()
    {
    }
    public void continuedBGM(string sourceBGMName)
    {
        if (this.getAudioSourceFromName(sourceBGMName) != null)
        {
            this.getAudioSourceFromName(sourceBGMName).UnPause();
        }
    }

    public void GetCanUsedAudioSource()
    {
    }

    /// <summary>
    /// An unknown name logs an error and falls back to the StartGame source instead of returning
    /// null.
    /// </summary>
    public AudioSource getAudioSourceFromName(string name)
    {
        if (audioSources != null)
        {
            if (audioSources.ContainsKey(name))
            {
                return audioSources[name];
            }
            else
            {
                Debug.LogError("无此音效文件" + name);
                return audioSources["StartGame"];
            }
        }
        else
        {
            Debug.LogError("音效词典出错");
            return audioSources["StartGame"];

        }
    }

    public void LoadAudioSources()
    {
        // Adds one source per name, so the array from GetComponents below can be indexed in step
        // with audioName, pairing each name with one source.
        for (int i = 0; i < audioName.Length; i++)
        {
            AudioGameObject.AddComponent<AudioSource>();

        }
        AudioSource[] audioSourceLoad = this.GetComponents<AudioSource>();
        for (int i = 0; i < audioName.Length; i++)
        {
            audioSourceLoad[i].clip = Resources.Load("sounds/" + audioName[i], typeof(AudioClip)) as AudioClip;
            // Dictionary.Add throws on a duplicate key, so every entry in audioName must be
            // unique.
            this.audioSources.Add(audioName[i], audioSourceLoad[i]);
        }
    }

    public void pauseBGM(string sourceBGMName)
    {
        if (this.getAudioSourceFromName(sourceBGMName) != null)
        {
            this.getAudioSourceFromName(sourceBGMName).Pause();
        }
    }

    public void PlayBGM(string sourceBGMName)
    {
        // Background music always loops and plays at a fixed volume of 0.1, regardless of the
        // Volume field.
        if (!this.getAudioSourceFromName(sourceBGMName).loop)
        {
            this.getAudioSourceFromName(sourceBGMName).loop = true;
        }
        this.getAudioSourceFromName(sourceBGMName).volume = 0.1f;
        this.getAudioSourceFromName(sourceBGMName).Play();
    }

    public void PlaytAudio(string sourceName, float Volume)
    {
        // A clip that is already playing is left alone, so repeated calls do not restart it.
        if (!this.getAudioSourceFromName(sourceName).isPlaying)
        {
            this.getAudioSourceFromName(sourceName).volume = Volume;
            this.getAudioSourceFromName(sourceName).Play();
        }
    }
    public void PlaytAudioInterrupted(string sourceName, float Volume)
    {
        // Stopping first means the clip restarts from its beginning at the new volume.
        this.getAudioSourceFromName(sourceName).Stop();
        if (!this.getAudioSourceFromName(sourceName).isPlaying)
        {
            this.getAudioSourceFromName(sourceName).volume = Volume;
            this.getAudioSourceFromName(sourceName).Play();
        }
    }

    public void StopAudio(string sourceName)
    {
        if (this.getAudioSourceFromName(sourceName).isPlaying)
        {
            this.getAudioSourceFromName(sourceName).Stop();
        }
    }

    public void StopBGM(string sourceBGMName)
    {
        // Stops without checking isPlaying. A later PlayBGM starts the track from the beginning.
        this.getAudioSourceFromName(sourceBGMName).Stop();
    }
}
