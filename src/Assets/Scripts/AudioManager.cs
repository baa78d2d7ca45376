/*
 * Plays sound effects and looping background music through one shared instance that is created the
 * first time it is needed. Each sound id gets its own AudioSource the first time it is used. That
 * source is attached to a single host GameObject and cached, effects in one dictionary and music
 * in another, so later calls reuse it. The volume setters store a level for sources created later
 * and also apply it to every cached source. Music state tracks the id now playing and the id last
 * requested, with NUM meaning none.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager
{
    static AudioManager mInstance;
    /// <summary>
    /// Host object that every AudioSource created here is attached to.
    /// </summary>
    GameObject mAudioManager;
    Dictionary<SoundId.ID, AudioSource> mSeDictionary = new Dictionary<SoundId.ID, AudioSource>();
    Dictionary<SoundId.ID, AudioSource> mBgmDictionary = new Dictionary<SoundId.ID, AudioSource>();
    /// <summary>
    /// New sources take these levels when created; SetSeVolume and SetBgmVolume also push a new
    /// level onto sources already cached.
    /// </summary>
    float mSeVolume = 0.5f;
    float mBgmVolume = 0.5f;
    /// <summary>
    /// NUM means no track. mCurrentBGM is the track now playing. mPrevBGM is the track last
    /// requested, and StopBgm() leaves it set.
    /// </summary>
    SoundId.ID mCurrentBGM = SoundId.ID.NUM;
    SoundId.ID mPrevBGM = SoundId.ID.NUM;

    public AudioManager()
    {
        // Reuses an object already named AudioManager if one exists; only an object created here
        // is marked to survive scene loads.
        mAudioManager = GameObject.Find("AudioManager");
        if (mAudioManager == null)
        {
            mAudioManager = new GameObject();
            mAudioManager.name = "AudioManager";
            Object.DontDestroyOnLoad(mAudioManager);
        }
       
    }

    public static AudioManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new AudioManager();
            }
            return mInstance;
        }
    }

    public void AddSe(SoundId.ID id)
    {
        //追加されてなかったら追加する
        if( !mSeDictionary.ContainsKey(id) )
        {
            // Each id gets its own component, so different effects keep separate clips and can
            // sound at the same time.
            AudioSource audioSource = mAudioManager.AddComponent<AudioSource>();
            AudioClip audioClip = Resources.Load(SoundId.GetResourcePath(id)) as AudioClip;
            audioSource.clip = audioClip;
            audioSource.volume = mSeVolume;
            mSeDictionary.Add(id, audioSource);
        }
    }

    public void AddBgm(SoundId.ID id)
    {
        if (!mBgmDictionary.ContainsKey(id))
        {
            AudioSource audioSource = mAudioManager.AddComponent<AudioSource>();
            AudioClip audioClip = Resources.Load(SoundId.GetResourcePath(id)) as AudioClip;
            audioSource.clip = audioClip;
            audioSource.volume = mBgmVolume;            
            mBgmDictionary.Add(id, audioSource);
        }
    }

    public void PlayOneShotSe(SoundId.ID id)
    {
        // SE_ZERO is a silent id, so nothing is loaded or played for it.
        if (id == SoundId.ID.SE_ZERO)
        {
            return;
        }

        if( mSeDictionary.ContainsKey(id) )
        {
            AudioSource audioSource = mSeDictionary[id];
            audioSource.PlayOneShot(audioSource.clip);
        }
        else
        {
            // Loads the sound on first use; once AddSe has run the key is present, so the lookup
            // below always finds it.
            AddSe(id);
            AudioSource audioSource = mSeDictionary[id];
            audioSource.PlayOneShot(audioSource.clip);
        }
    }

    public void PlayBgm()
    {
        // Replays the last requested track, for example after StopBgm(); does nothing if no track
        // was ever requested.
        if (mPrevBGM != SoundId.ID.NUM)
        {
            PlayBgm(mPrevBGM);
        }       
    }

    public void PlayBgm(SoundId.ID id)
    {
        // Asking for the track that is already playing returns without restarting it.
        if (mCurrentBGM == id)
        {
            return ;
        }

        mPrevBGM = id;
        // Stops the old track before the new one starts; when mCurrentBGM is NUM there is no
        // cached source to stop.
        StopBgm(mCurrentBGM);

        if (mBgmDictionary.ContainsKey(id))
        {
            AudioSource audioSource = mBgmDictionary[id];
            audioSource.loop = true;
            audioSource.Play();
        }
        else
        {
            AddBgm(id);
            AudioSource audioSource = mBgmDictionary[id];
            audioSource.loop = true;
            audioSource.Play();
        }

        mCurrentBGM = id;
    }

    public void StopSe(SoundId.ID id)
    {
        if( mSeDictionary.ContainsKey(id) )
        {
            AudioSource audioSource = mSeDictionary[id];
            audioSource.Stop();
        }
    }

    public void StopBgm()
    {
        StopBgm(mCurrentBGM);
        // Clears the current id, so a later PlayBgm for the same track starts it again instead of
        // returning early.
        mCurrentBGM = SoundId.ID.NUM;
    }

    public void StopBgm(SoundId.ID id)
    {
        if (mBgmDictionary.ContainsKey(id))
        {
            AudioSource audioSource = mBgmDictionary[id];
            audioSource.Stop();
        }

    }

    public void SetSeVolume(float volume)
    {
        mSeVolume = volume;

        //読み込み済みのSEのボリュームも操作する
        foreach( KeyValuePair<SoundId.ID, AudioSource> kvp in mSeDictionary )
        {
            kvp.Value.volume = volume;
        }
    }

    public void SetBgmVolume(float volume)
    {
        mBgmVolume = volume;

        //読み込み済みのBGMのボリュームも操作する
        foreach( KeyValuePair<SoundId.ID, AudioSource> kvp in mBgmDictionary )
        {
            kvp.Value.volume = volume;
        }
    }
}
