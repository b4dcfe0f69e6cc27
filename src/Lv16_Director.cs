/*
 * Prepares one level scene and fixes its score target. Awake registers the instance, gathers
 * tagged markers and spawns a bulb at each bulb marker. Start selects the localized hint strings
 * and passes them to LeveL_Manager. It then places light stands and TNT, and sets num_Bulb from
 * the tagged bulbs and Z_Enemy objects. Check_How_Many_Bulb parses the displayed score,
 * accumulates it in a saved total and returns the remaining gap to the target.
 */
using UnityEngine;
using UnityEngine.UI;
/*
   =====Light spowning script=====
   This script call the prefab of BulbPoint
   then spowning in the Bulb Point gameobject
*/

public class Lv16_Director : MonoBehaviour
{
    bool key_silver, exit_Door, Gold_Key, open_Gate;

    public int Bulb_Count;

    private double current_Bulb_Count;
    private GameObject[] Bulb_Position;
    private GameObject[] TNT_Position;
    private GameObject[] Light_Point;

    private GameObject[] bulb;
    private int number_of_Bulb;
    private GameObject[] EnemyCount;
    private int howManyEnemy;
    /// <summary>
    /// This is the target set in EnemyMulti during Start and compared with the displayed score; it
    /// is 0 before then.
    /// </summary>
    private int num_Bulb;

    /// <summary>
    /// The text must parse as an integer, since Check_How_Many_Bulb reads the score from it with
    /// int.Parse.
    /// </summary>
    public Text bulbText;

    public GameObject TNTObject, bulbObject, Light_Stand;

    int GamePoint;

    string text1, text2;

    /// <summary>
    /// This is overwritten in every Awake, so it refers to the most recently woken director.
    /// </summary>
    public static Lv16_Director Instance { set; get; }

    /// <summary>
    /// Only currentLanguage values 1 to 7 assign the strings; otherwise both remain null when
    /// handed to the manager.
    /// </summary>
    void Languages()
    {
        if (LeveL_Manager.Lv_mg.currentLanguage == 1)
        {
            English();
        }
        else if (LeveL_Manager.Lv_mg.currentLanguage == 2)
        {
            Chinese();
        }
        else if (LeveL_Manager.Lv_mg.currentLanguage == 3)
        {
            French();
        }
        else if (LeveL_Manager.Lv_mg.currentLanguage == 4)
        {
            Portugal();
        }
        else if (LeveL_Manager.Lv_mg.currentLanguage == 5)
        {
            Germany();
        }
        else if (LeveL_Manager.Lv_mg.currentLanguage == 6)
        {
            Russian();
        }
        else if (LeveL_Manager.Lv_mg.currentLanguage == 7)
        {
            Thailand();
        }
    }

    void English()
    {
        text1 = "Find the key and make your way to the gate";
        text2 = "! Watch out  for the Zombie!";
    }

    void Chinese()
    {
        text1 = "找到钥匙，然后前往大门";
        text2 = "！小心僵尸！";
    }

    void Thailand()
    {
        text1 = "หากุญแจและเดินไปที่ประตู";
        text2 = "! ระวังตัวตลก!";
    }

    void Russian()
    {
        text1 = "Найдите ключ и пройдите к воротам";
        text2 = "! Остерегайтесь Zombie!";
    }

    void Germany()
    {
        text1 = "Finde den Schlüssel und gehe zum Tor";
        text2 = "! Pass auf den Zombie auf!";
    }

    void Portugal()
    {
        text1 = "Encontre a chave e vá até o portão";
        text2 = "! Cuidado Zombie o palhaço!";
    }

    void French()
    {
        text1 = "Trouvez la clé et dirigez-vous vers la porte";
        text2 = "! Attention au Zombie!";
    }

    /// <summary>
    /// Spawning bulbs in Awake means they are already present when EnemyMulti counts the Bulb tag
    /// in Start.
    /// </summary>
    void Awake()
    {
        Instance = this;
        Bulb_Position = GameObject.FindGameObjectsWithTag("BulbPosition");
        TNT_Position = GameObject.FindGameObjectsWithTag("TNT_Position");
        Light_Point = GameObject.FindGameObjectsWithTag("Light_Point");
        Spown_Bulb();
    }

    // Start is called before the first frame update
    void Start()
    {
        Languages();
        // The strings are chosen just before this call because it uses them; the 3 is passed
        // through as is.
        LeveL_Manager.Lv_mg.TextANdImage(text1, text2, 3);
        Spown_Light();
        Spown_TNT();
        EnemyMulti();
    }

    // Update is called once per frame
    void Update()
    {
        LeveL_Manager.Lv_mg.CheckFor_Levels_10_16_17_18_19_20();
    }

    void Spown_Light()
    {
        for (int i = 0; i < Light_Point.Length; i++)
        {
            // The stand is not parented, so the marker's world position and rotation carry over
            // directly, and scale is copied from its localScale.
            GameObject light_Stand = Instantiate(Light_Stand);

            light_Stand.transform.position = Light_Point[i].transform.position;

            light_Stand.transform.rotation = Light_Point[i].transform.rotation;

            light_Stand.transform.localScale = Light_Point[i].transform.localScale;

            // This finds a ParticleSystem on the stand or any child; without one, Play cannot be
            // called.
            light_Stand.GetComponentInChildren<ParticleSystem>().Play();
        }
    }

    void Spown_Bulb()
    {
        if (Bulb_Position == null)
        {

        }
        else
        {
            for (int i = 0; i < Bulb_Position.Length; i++)
            {
                // Each bulb gets the marker position and this director's rotation.
                Instantiate(bulbObject, Bulb_Position[i].transform.position, transform.rotation);
            }
        }

        current_Bulb_Count = Bulb_Position.Length;
    }

    void Spown_TNT()
    {
        if (TNT_Position == null)
        {
        }
        else
        {
            for (int i = 0; i < TNT_Position.Length; i++)
            {
                // TNT also uses the director's rotation rather than the marker's.
                Instantiate(TNTObject, TNT_Position[i].transform.position, transform.rotation);
            }
        }
    }

    /// <summary>
    /// The target is tagged bulbs times 5 plus Z_Enemy objects times 100. For example, 6 bulbs and
    /// 3 zombies give 30 + 300 = 330.
    /// </summary>
    void EnemyMulti()
    {
        bulb = GameObject.FindGameObjectsWithTag("Bulb");
        number_of_Bulb = bulb.Length;

        EnemyCount = GameObject.FindGameObjectsWithTag("Z_Enemy");

        number_of_Bulb = number_of_Bulb * 5;

        howManyEnemy = EnemyCount.Length * 100;

        num_Bulb = number_of_Bulb + howManyEnemy;

    }

    /// <summary>
    /// This adds the displayed score to a saved running total and returns the target minus that
    /// score. For example, a target of 330 and a label of 120 store 120 more and return 210.
    /// </summary>
    public double Check_How_Many_Bulb()
    {
        int GamePointText = PlayerPrefs.GetInt("GamePointText");

        GamePoint = int.Parse(bulbText.text);

        print("GamePoint = " + GamePoint);

        // A key that was never saved reads as 0, and repeated calls add the same displayed value
        // each time.
        GamePointText += GamePoint;

        PlayerPrefs.SetInt("GamePointText", GamePointText);

        print("num = " + GamePointText);

        // The int result converts to double; it is negative when the score exceeds the target.
        return num_Bulb - GamePoint;
    }
}
