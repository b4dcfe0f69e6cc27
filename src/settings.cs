/*
 * Keeps the music and sound-effect toggle buttons in step with the saved settings. On Start it
 * reads the GameMusic and fx values from music_Manager.instance and shows the matching on or off
 * object of each pair. MusicButtons then flips a pair, writes the choice to PlayerPrefs under
 * "GameMusic" or "SoundFX" and sets a volume on the music or effects player. Both methods need
 * music_Manager.instance to exist before they run.
 */
using UnityEngine;

public class settings : MonoBehaviour
{
    public static settings instance { set; get; }

    public GameObject gameMusicOn, gameMusicOff;
    public GameObject soundFXOn, soundFXOff;

    void Awake()
    {
            




    }
    // Start is called before the first frame update
    void Start()
    {   //Music play first, and perform action
        // Only the values 1 and 0 are handled; any other value leaves both objects of the pair as
        // they were set in the scene.
        if (music_Manager.instance.GameMusic == 1)
        {
            gameMusicOn.SetActive(true);
            gameMusicOff.SetActive(false);
        }
        else if (music_Manager.instance.GameMusic == 0)
        {
            gameMusicOn.SetActive(false);
            gameMusicOff.SetActive(true);

        }
        //sound fx second, and perform action
        if (music_Manager.instance.fx == 1)
        {
            soundFXOff.SetActive(false);
            soundFXOn.SetActive(true);

        }
        else if (music_Manager.instance.fx == 0)
        {
            soundFXOff.SetActive(true);
            soundFXOn.SetActive(false);

        }


    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // A method for checking each setting button got pressed
    public void MusicButtons(int x)
    {   //play button sound 
        // Button codes: 1 and 2 act on the music pair, 3 and 4 on the effects pair, and any other
        // value only plays the click sound. Example: x = 3 shows soundFXOff, hides soundFXOn and
        // stores 0 under "SoundFX".
        music_Manager.instance.BtnPress_Music();
        // for game music
        if (x==1) // if game music is on, and btn pressed, turn off 
        {   
            //turn off game sound
            gameMusicOn.SetActive(false);
            gameMusicOff.SetActive(true);
            //save in playerprefs
            PlayerPrefs.SetInt("GameMusic", 0);
            //turn play off
            music_Manager.instance.musicPlayer.volume = 0.8f;
            


        }
        else if (x==2) // if game music is off, and btn pressed, turn on 

        {   //turn on game sound
            gameMusicOn.SetActive(true);
            gameMusicOff.SetActive(false);
            //save in playerprefs

            PlayerPrefs.SetInt("GameMusic", 1);
            //turn on music play
            music_Manager.instance.musicPlayer.volume = 0f;
           

        }
        // For SFXs
        else if (x==3) 
        {   //turn off sfx
            soundFXOff.SetActive(true);
            soundFXOn.SetActive(false);
            //save in playerprefs

            PlayerPrefs.SetInt("SoundFX", 0);
            //turn off fx play
            music_Manager.instance.FXPlayer.volume = 1f;
            
        }
        else if (x == 4)
        {
            //turn on sfx
            soundFXOff.SetActive(false);
            soundFXOn.SetActive(true);
            //save in playerprefs

            PlayerPrefs.SetInt("SoundFX", 1);
            //turn on FX play
            music_Manager.instance.FXPlayer.volume = 0f;

        }
    }
}
