/*
 * Sets up one level scene and works out its score target. In Awake it registers itself as
 * Instance, collects the tagged marker objects and spawns a bulb at every bulb marker. In Start it
 * picks the localized hint text, hands it to LeveL_Manager, spawns light stands and TNT at their
 * markers, and then computes num_Bulb from the tagged bulbs and V_Enemy objects.
 * Check_How_Many_Bulb then reads the on-screen score, adds it to a saved running total and returns
 * how far that score is below the target.
 */
using UnityEngine;
using UnityEngine.UI;
/*
   =====Light spowning script=====
   This script call the prefab of BulbPoint
   then spowning in the Bulb Point gameobject
*/

public class Lv15_Director : MonoBehaviour
{
    bool key_silver, exit_Door, Gold_Key, open_Gate;

    public int Bulb_Count;

    private double current_Bulb_Count;
    /// <summary>
    /// Each marker array is filled once in Awake from scene tags, and only each element's transform
    /// is read; an empty array just means nothing is spawned for that kind.
    /// </summary>
    private GameObject[] Bulb_Position;
    private GameObject[] TNT_Position;
    private GameObject[] Light_Point;

    private GameObject[] bulb;
    private int number_of_Bulb;
    private GameObject[] EnemyCount;
    private int howManyEnemy;
    /// <summary>
    /// This is the score target written by EnemyMulti and read by Check_How_Many_Bulb; it stays 0
    /// until Start has run.
    /// </summary>
    private int num_Bulb;

    /// <summary>
    /// Check_How_Many_Bulb reads the score with int.Parse, so this label's text must always be a
    /// plain whole number or that call throws.
    /// </summary>
    public Text bulbText;

    public GameObject TNTObject, bulbObject, Light_Stand;

    int GamePoint;

    string text1 , text2;

    /// <summary>
    /// Awake assigns this, so when several directors wake, the last one to wake is the one
    /// reachable here.
    /// </summary>
    public static Lv15_Director Instance { set; get; }

    /// <summary>
    /// Values 1 to 7 each set both strings; any other value leaves text1 and text2 null, and they
    /// are still passed to TextANdImage.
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
        text1 = "Make your way to the gate, there you will fine the key and hurry cause the time is counting down ";
        text2 = "! Watch out  for the Vegeboy!";
    }

    void Chinese()
    {
        text1 = "走到大门，那里你会很好的关键和快点因为时间倒计时";
        text2 = "！小心Vegeboy！";
    }

    void Thailand()
    {
        text1 = "เดินไปที่ประตูมีที่คุณจะปรับคีย์และรีบทำให้เวลานับถอยหลัง";
        text2 = "! ระวังตัวตลก!";
    }

    void Russian()
    {
        text1 = "Пройдите к воротам, там вы будете штрафовать ключ и спешить, потому что время отсчитывает";
        text2 = "! Остерегайтесь клоуна!";
    }

    void Germany()
    {
        text1 = "Gehe zum Tor, dort wirst du den Schlüssel bezahlen und dich beeilen, denn die Zeit zählt";
        text2 = "! Pass auf den Vegeboy auf!";
    }

    void Portugal()
    {
        text1 = "Faça o seu caminho para o portão, lá você vai multar a chave e se apressar porque o tempo está contando";
        text2 = "! Cuidado Vegeboy o palhaço!";
    }

    void French()
    {
        text1 = "Rendez-vous à la porte, vous finirez la clé et vous vous dépêcherez car le temps compte.";
        text2 = "! Attention au Vegeboy!";
    }

    /// <summary>
    /// Bulbs are spawned here, before any Start runs, so they already exist when EnemyMulti counts
    /// objects tagged Bulb.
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
        // Languages must run first because this call takes the chosen strings; the 2 is handed to
        // the manager unchanged.
        LeveL_Manager.Lv_mg.TextANdImage(text1, text2, 2);
        Spown_Light();
        Spown_TNT();
        EnemyMulti();
    }

    // Update is called once per frame
    void Update()
    {
        LeveL_Manager.Lv_mg.CheckFor_Level_11_15();
    }

    void Spown_Light()
    {
        for (int i = 0; i < Light_Point.Length; i++)
        {
            // The stand is created with no parent, so world position and rotation are copied from
            // the marker, while scale comes from the marker's localScale.
            GameObject light_Stand = Instantiate(Light_Stand);

            light_Stand.transform.position = Light_Point[i].transform.position;

            light_Stand.transform.rotation = Light_Point[i].transform.rotation;

            light_Stand.transform.localScale = Light_Point[i].transform.localScale;

            // GetComponentInChildren searches the stand itself as well as its children; the prefab
            // needs a ParticleSystem there for Play to be reached.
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
                // Each bulb takes the marker's position but the director's own rotation, not the
                // marker's.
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
                // As with bulbs, each TNT uses the marker position and the director's rotation.
                Instantiate(TNTObject, TNT_Position[i].transform.position, transform.rotation);
            }
        }
    }

    /// <summary>
    /// The target is each tagged bulb worth 15 plus each V_Enemy worth 225. For example, 4 bulbs
    /// and 2 enemies give 60 + 450 = 510.
    /// </summary>
    void EnemyMulti()
    {
        bulb = GameObject.FindGameObjectsWithTag("Bulb");
        number_of_Bulb = bulb.Length;

        EnemyCount = GameObject.FindGameObjectsWithTag("V_Enemy");

        number_of_Bulb = number_of_Bulb * 15;

        howManyEnemy = EnemyCount.Length * 225;

        num_Bulb = number_of_Bulb + howManyEnemy;

    }

    /// <summary>
    /// The on-screen score is added to the saved total, and the gap to the target is returned. For
    /// example, with a target of 510 and the label showing 300, the saved total rises by 300 and
    /// 210 is returned.
    /// </summary>
    public double Check_How_Many_Bulb()
    {
        int GamePointText = PlayerPrefs.GetInt("GamePointText");

        GamePoint = int.Parse(bulbText.text);

        print("GamePoint = " + GamePoint);

        // GetInt gives 0 when the key was never saved, and every call adds the displayed score
        // again.
        GamePointText += GamePoint;

        PlayerPrefs.SetInt("GamePointText", GamePointText);

        print("num = " + GamePointText);

        // The int difference widens to double; it turns negative once the displayed score passes
        // the target.
        return num_Bulb - GamePoint;
    }
}
