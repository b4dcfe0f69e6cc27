/*
 * Plays all music and sound effects through one persistent instance. The first music_Manager to
 * awake survives scene loads and is reachable as music_Manager.instance; later copies destroy
 * their own GameObject. On that first awake it applies the saved GameMusic and SoundFX settings,
 * where 1 switches a source off and 0 switches it on. Each effect method loads one fixed entry of
 * sound into one of three effect sources and plays it, so a new effect cuts off whatever was
 * playing on the same source while the other sources keep playing. Menu and in-game music share
 * musicPlayer and are chosen by the active scene's name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class music_Manager : MonoBehaviour
{
    public static music_Manager instance { get; set; }

    /// <summary>
    /// FXPlayer, FXSwingingPlayer and subFXSwingingPlayer carry effects; musicPlayer carries menu
    /// and level music.
    /// </summary>
    public AudioSource FXPlayer, musicPlayer, FXSwingingPlayer, subFXSwingingPlayer;

    /// <summary>
    /// The effect methods index this array directly from 0 to 15, so it needs at least 16 clips.
    /// </summary>
    public AudioClip[] sound;
    public AudioClip menu_music;
    public AudioClip inGame_music;
    internal int GameMusic;
    internal int fx;

    // Use this for initialization
    void Awake()
    {
        // Unity's bool conversion of an Object treats a destroyed instance as false, so a
        // destroyed previous instance also counts as absent.
        if (!instance)
        {
            DontDestroyOnLoad(this);
            instance = this;
            OnAwakeFunction();
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        // Started outside the singleton check, so it runs on every awake. It silences
        // subFXSwingingPlayer for two seconds and then sets its volume to 1.
        StartCoroutine(ReduceVolume());
    }

    IEnumerator ReduceVolume()
    {
        subFXSwingingPlayer.volume = 0;
        yield return new WaitForSeconds(2);
        subFXSwingingPlayer.volume = 1;
    }


    /// <summary>
    /// Values other than 0 and 1 leave the sources as set in the inspector. Switching a source off
    /// sets both volume 0 and enabled false, so a later volume change alone does not make it
    /// audible again.
    /// </summary>
    void OnAwakeFunction()
    {
        GameMusic = PlayerPrefs.GetInt("GameMusic");
        if (GameMusic == 1)
        {
            musicPlayer.volume = 0;
            musicPlayer.enabled = false;
        }
        else if (GameMusic == 0)
        {
            musicPlayer.volume = 1;
            musicPlayer.enabled = true;
        }

        fx = PlayerPrefs.GetInt("SoundFX");
        if (fx == 1)
        {
            FXSwingingPlayer.volume = 0;
            subFXSwingingPlayer.volume = 0;
            FXPlayer.volume = 0;
            FXSwingingPlayer.enabled = false;
            subFXSwingingPlayer.enabled = false;
            FXPlayer.enabled = false;

        }
        else if (fx == 0)
        {
            FXSwingingPlayer.volume = 1;
            subFXSwingingPlayer.volume = 1;
            FXPlayer.volume = 1;
            FXSwingingPlayer.enabled = true;
            FXPlayer.enabled = true;
            subFXSwingingPlayer.enabled = true;

        }
    }
    void Start()
    {
        AudioSource player_1 = FXPlayer.GetComponent<AudioSource>();
        AudioSource player_2 = musicPlayer.GetComponent<AudioSource>();
    }
    /// <summary>
    /// Does nothing outside the scene named b_Menu, so Menu_Manager's calls only start music in
    /// that scene.
    /// </summary>
    public void playMenu_Music()
    {
        if (SceneManager.GetActiveScene().name == "b_Menu")
        {
            musicPlayer.clip = menu_music;
            musicPlayer.Play();
        }
    }

    /// <summary>
    /// Only acts outside b_Menu. true restarts the level clip from the beginning; false mutes by
    /// volume without stopping playback.
    /// </summary>
    public void InGame_Music(bool x)
    {
        if (!(SceneManager.GetActiveScene().name == "b_Menu"))
        {
            if (x)
            {
                musicPlayer.clip = inGame_music;
                musicPlayer.Play();
                    musicPlayer.volume = 8;
            }
            if (!x)
            {
                musicPlayer.volume = 0;
            }
        }
    }
    /// <summary>
    /// Button click sound (index 0 on FXPlayer), which Menu_Manager calls from several button
    /// handlers.
    /// </summary>
    public void BtnPress_Music()
    {
        FXPlayer.clip = sound[0];
        FXPlayer.Play();

    }
    /// <summary>
    /// FXPlayer effects (indices 0, 1, 2, 3, 6, 8, 11) interrupt one another because they share one
    /// source.
    /// </summary>
    public void PlayerDead_Music()
    {
        FXPlayer.clip = sound[2];
        FXPlayer.Play();

    }

    public void BulbSound()
    {
        FXPlayer.clip = sound[1];
        FXPlayer.Play();
    }

    /// <summary>
    /// Checkpoint, door and swing effects use subFXSwingingPlayer, which is muted for the first two
    /// seconds after each awake.
    /// </summary>
    public void CheckPoint()
    {
        subFXSwingingPlayer.clip = sound[4];
        subFXSwingingPlayer.Play();
    }

    public void CountDown()
    {
        FXPlayer.clip = sound[3];
        FXPlayer.Play();
    }
    public void DoorOpen()
    {

        subFXSwingingPlayer.clip = sound[5];
        subFXSwingingPlayer.Play();

    }
    public void ChestOpen()
    {
        FXPlayer.clip = sound[6];
        FXPlayer.Play();
    }
    public void Swing_Machine()
    {

        subFXSwingingPlayer.clip = sound[7];
        subFXSwingingPlayer.Play();

    }

    public void Bomb()
    {
        FXPlayer.clip = sound[8];
        FXPlayer.Play();
    }

    /// <summary>
    /// Enemy, star, pickup, swipe and checkpoint-effect sounds share FXSwingingPlayer, so each one
    /// interrupts the others.
    /// </summary>
    public void EnemyDead()
    {
        FXSwingingPlayer.clip = sound[9];
        FXSwingingPlayer.Play();
    }
    public void Star()
    {
        FXSwingingPlayer.clip = sound[10];
        FXSwingingPlayer.Play();
    }
    public void Level_Complete()
    {
        FXPlayer.clip = sound[11];
        FXPlayer.Play();
    }
    public void Health_Collected()
    {
        FXSwingingPlayer.clip = sound[12];
        FXSwingingPlayer.Play();
    }
    public void Key_Collected()
    {
        FXSwingingPlayer.clip = sound[13];
        FXSwingingPlayer.Play();
    }
    public void Swipe()
    {
        FXSwingingPlayer.clip = sound[14];
        FXSwingingPlayer.Play();
    }
    public void CheckPointEffect()
    {
        FXSwingingPlayer.clip = sound[15];
        FXSwingingPlayer.Play();
    }
}
