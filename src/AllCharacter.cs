/*
 * Reads the saved character choice on Awake, then shows that character's portrait and spawns its
 * prefab at the spawn point, publishing itself through a static property. Each choice maps to one
 * LoadCharacter entry and to the portrait one index lower, with each entry's data set in its
 * constructor. Spawning happens in Awake, so the choice must be saved before this scene loads.
 */
using UnityEngine;
using UnityEngine.UI;


public class AllCharacter : MonoBehaviour
{
    public static AllCharacter Avaters { get; set; }

    public Transform SpawnPoint;

    /// <summary>
    /// Choice n reads index n - 1, so all ten choices need ten sprites here.
    /// </summary>
    public Sprite[] Avater_Profile_Pic;
    public  Image image; 

    public LoadCharacter Avater_1 = new LoadCharacter("Smile", true, false);
    public LoadCharacter Avater_2 = new LoadCharacter("female smilly", true, false);
    public LoadCharacter Avater_3 = new LoadCharacter("Rabarn", true, false);
    public LoadCharacter Avater_4 = new LoadCharacter("Mustash", true, false);
    public LoadCharacter Avater_5 = new LoadCharacter("Dodie", true, false);
    public LoadCharacter Avater_6 = new LoadCharacter("Cowboy", true, false);
    public LoadCharacter Avater_7 = new LoadCharacter("Alien", true, true);
    public LoadCharacter Avater_8 = new LoadCharacter("Robot", true, false);
    public LoadCharacter Avater_9 = new LoadCharacter("Ninja", true, true);
    public LoadCharacter Avater_10 = new LoadCharacter("Vampire", true, true);
    public int a;

    public int s_SelectedAvater;
    private void Awake()
    {
        Avaters = this;
        // GetInt returns 0 when the key was never saved, and the first branch treats 0 like choice
        // 1.
        s_SelectedAvater = PlayerPrefs.GetInt("curentCharacher");

        // Any value below 0 or above 10 matches no branch, so nothing is spawned and the image
        // keeps its current sprite.
        if (s_SelectedAvater == 1 || s_SelectedAvater == 0)
        {
            SpownAvaterImage(Avater_Profile_Pic[0]);
            SpownPosition(Avater_1.avater);
        }
        else if (s_SelectedAvater == 2)
        {
            SpownAvaterImage(Avater_Profile_Pic[1]);
            SpownPosition(Avater_2.avater);
        }
        else if (s_SelectedAvater == 3)
        {
            SpownAvaterImage(Avater_Profile_Pic[2]);
            SpownPosition(Avater_3.avater);
        }
        else if (s_SelectedAvater == 4)
        {
            SpownAvaterImage(Avater_Profile_Pic[3]);
            SpownPosition(Avater_4.avater);
        }
        else if (s_SelectedAvater == 5)
        {
            SpownAvaterImage(Avater_Profile_Pic[4]);
            SpownPosition(Avater_5.avater);
        }
        else if (s_SelectedAvater == 6)
        {
            SpownAvaterImage(Avater_Profile_Pic[5]);
            SpownPosition(Avater_6.avater);
        }
        else if (s_SelectedAvater == 7)
        {
            SpownAvaterImage(Avater_Profile_Pic[6]);
            SpownPosition(Avater_7.avater);
        }
        else if (s_SelectedAvater == 8)
        {
            SpownAvaterImage(Avater_Profile_Pic[7]);
            SpownPosition(Avater_8.avater);
        }
        else if (s_SelectedAvater == 9)
        {
            SpownAvaterImage(Avater_Profile_Pic[8]);
            SpownPosition(Avater_9.avater);
        }
        else if (s_SelectedAvater == 10)
        {
            SpownAvaterImage(Avater_Profile_Pic[9]);
            SpownPosition(Avater_10.avater);
        }
    }
    void Start()
    {
        
    }
    void LateUpdate()
    {
    }

    public void SpownPosition(GameObject go)
    {
        // The prefab is activated first, so the copy starts active; the copy takes this object's
        // rotation, not the spawn point's.
        go.SetActive(true);
        Instantiate(go,SpawnPoint.position,transform.rotation); 
        
    }
    public void SpownAvaterImage(Sprite img)
    {
        // A copy of the sprite becomes overrideSprite, which the Image draws instead of its own
        // sprite.
        image.overrideSprite = Instantiate(img);
    }
}
