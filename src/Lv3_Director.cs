/*
 * Sets up a level scene from tagged markers. Awake registers Instance, finds bulb, TNT and light
 * markers and spawns bulbs, so they exist before any Start runs. Start picks the localized
 * message, shows it through LeveL_Manager.Lv_mg, spawns light stands and TNT, and then counts
 * bulbs and enemies to fix the score target. Update hands each frame to the manager's level check,
 * and Check_How_Many_Bulb adds the shown score to the saved total and returns the remaining gap to
 * the target.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;





public class Lv3_Director : MonoBehaviour {

    /// <summary>
    /// Holds whichever instance ran Awake last; it is never cleared here.
    /// </summary>
    public static Lv3_Director Instance { get; set; }

    private bool key_silver;
    private bool exit_Door;
    private bool Gold_Key;
    private bool open_Gate;

    public int Bulb_Count;
    double current_Bulb_Count;


    /// <summary>
    /// Markers are looked up once in Awake; their transforms place the spawned objects.
    /// </summary>
    GameObject[] Bulb_Position;
    GameObject[] TNT_Position;
    GameObject[] Light_Point;

    GameObject[] bulb;
    int number_of_Bulb;

    GameObject[] EnemyCount;
    int howManyEnemy;
    /// <summary>
    /// Target score set in EnemyMulti; it is 0 before Start.
    /// </summary>
    int num_Bulb;

    public Text bulbText;

    public GameObject TNTObject;
    public GameObject bulbObject;
    public GameObject Light_Stand;

    int GamePoint;

    string text1;
    string text2;

    /// <summary>
    /// Only codes 1 to 7 set the texts; any other code leaves them null for TextANdImage.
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
        text2 = "! Watch out  for the clown!";
    }

    void Chinese()
    {
        text1 = "找到钥匙，然后前往大门";
        text2 = "！小心小丑！";
    }

    void Thailand()
    {
        text1 = "หากุญแจและเดินไปที่ประตู";
        text2 = "! ระวังตัวตลก!";
    }

    void Russian()
    {
        text1 = "Найдите ключ и пройдите к воротам";
        text2 = "! Остерегайтесь клоуна!";
    }

    void Germany()
    {
        text1 = "Finde den Schlüssel und gehe zum Tor";
        text2 = "! Pass auf den Clown auf!";
    }

    void Portugal()
    {
        text1 = "Encontre a chave e vá até o portão";
        text2 = "! Cuidado com o palhaço!";
    }

    void French()
    {
         text1 = "Trouvez la clé et dirigez-vous vers la porte";
        text2 = "! Attention au clown!";
    }


    void Awake()
    {
        Instance = this;
        
        Bulb_Position = GameObject.FindGameObjectsWithTag("BulbPosition");
        TNT_Position = GameObject.FindGameObjectsWithTag("TNT_Position");
        Light_Point = GameObject.FindGameObjectsWithTag("Light_Point");
        

        // Done in Awake so that the "Bulb" count in EnemyMulti can include these copies, if the
        // prefab has that tag.
        Spown_Bulb();
        


    }

    void Start () {


        Languages();
        LeveL_Manager.Lv_mg.TextANdImage(text1, text2, 0);




        Spown_Light();

        Spown_TNT();

        EnemyMulti();
    }

    private void Update()
    {
        LeveL_Manager.Lv_mg.CheckFor_Level_1_5();
    }

    void Spown_Light()
    {
        for (int i = 0; i < Light_Point.Length; i++)
        {
            // The stand copies the marker's position, rotation and local scale; with no parent,
            // local scale is its world scale.
            GameObject light_Stand = Instantiate(Light_Stand);
            light_Stand.transform.position = Light_Point[i].transform.position;
            light_Stand.transform.rotation = Light_Point[i].transform.rotation;
            light_Stand.transform.localScale = Light_Point[i].transform.localScale;
            // This throws unless the prefab has a ParticleSystem on itself or on a child.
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
                // Bulbs face the director's rotation, not the marker's.
                Instantiate(bulbObject, Bulb_Position[i].transform.position, transform.rotation);
            }

        }

        current_Bulb_Count = Bulb_Position.Length;
    }

    

    void Spown_TNT()
    {
        if(TNT_Position == null ){
            return;
        }
        else{
            for(int i = 0; i < TNT_Position.Length; i ++){
                // TNT is placed the same way; no markers means no TNT.
                Instantiate(TNTObject, TNT_Position[i].transform.position, transform.rotation);
            }
        }
    }

    void EnemyMulti()
    {
        bulb = GameObject.FindGameObjectsWithTag("Bulb");
        number_of_Bulb = bulb.Length;

        EnemyCount = GameObject.FindGameObjectsWithTag("Enemy");
        howManyEnemy = EnemyCount.Length;

        EnemyCount = GameObject.FindGameObjectsWithTag("Enemy");
        // howManyEnemy ends as the Enemy count times 5.
        howManyEnemy = EnemyCount.Length * 5;




        // For example, 8 bulbs and 3 enemies give 8 + 15 = 23.
        num_Bulb  = number_of_Bulb + howManyEnemy;



    }

    public double Check_How_Many_Bulb()
    {
        // Stored total; it is 0 when the key is absent.
        int savedGamePoint = PlayerPrefs.GetInt("GamePointText");

        // Non-integer text makes int.Parse throw before the total is written.
        GamePoint = int.Parse(bulbText.text);
        print("GamePoint = " + GamePoint);

        savedGamePoint = savedGamePoint + GamePoint;

        // Repeated calls add the same shown points again.
        PlayerPrefs.SetInt("GamePointText", savedGamePoint);

        print("num = " + savedGamePoint);

        // A target of 23 with "20" shown returns 3.
        return num_Bulb - GamePoint;
        
    }




}
