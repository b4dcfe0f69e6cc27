/*
 * Applies saved music and effects settings to two audio sources in Awake, then starts the level
 * music in Start.
 */
using UnityEngine;

public class InGame_Sound : MonoBehaviour
{
    public AudioSource FXPlayer;
    public AudioSource musicPlayer;
    int Music;
    int fx;
    public AudioClip[] sound;

    public AudioClip  Game_music;

    private void Awake()
    {
         // A stored 1 turns a source off and 0 turns it on. An absent key reads as 0, while other
         // values leave the inspector settings.
         Music = PlayerPrefs.GetInt("GameMusic");
        if (Music == 1)
        {
            musicPlayer.volume = 8;
            musicPlayer.enabled = false;

        }
        else if (Music == 0)
        {
            musicPlayer.volume = 1;
            musicPlayer.enabled = true;
        }

        fx = PlayerPrefs.GetInt("SoundFX");
        if (fx == 1)
        {
            FXPlayer.volume = 0;
            FXPlayer.enabled = false;
        }
        else if (fx == 0)
        {
            FXPlayer.volume = 1;
            FXPlayer.enabled = true;
        }
    }
   
    void Start()
    {
        musicPlayer.clip = Game_music;
        musicPlayer.Play();
    }

    
}
