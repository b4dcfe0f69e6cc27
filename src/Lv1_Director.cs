/*
 * Drives an opening level scene. Awake sets the static Instance, reads the player's language
 * straight from PlayerPrefs to pick two prompt strings, finds the BulbPosition and Light_Point
 * markers and spawns a bulb at each bulb marker. Start passes the strings to LeveL_Manager.Lv_mg
 * with the value 0, spawns light stands and sets a point target from the active Bulb and Enemy
 * objects. Update calls the manager's CheckFor_Level_1_5 each frame. Check_How_Many_Bulb adds the
 * displayed points to the PlayerPrefs total and returns what is left of the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lv1_Director : MonoBehaviour {

    public static Lv1_Director Instance { get; set; }
    bool key_silver;
    bool exit_Door;
    bool Gold_Key;
    bool open_Gate;
    internal int Bulb_Count;
    
    double current_Bulb_Count;
    GameObject[] Bulb_Position;
    GameObject[] Light_Point;
    GameObject[] bulb;
    int number_of_Bulb;
    GameObject[] EnemyCount;
    int howManyEnemy;
    int num_Bulb;
    int GamePoint;
    int currentLanguage;

    /// <summary>
    /// Parsed with int.Parse in Check_How_Many_Bulb, so its text must be an integer.
    /// </summary>
    public Text bulbText;

    public GameObject bulbObject;
    public GameObject Light_Stand;

    string text1,text2;

    /// <summary>
    /// Reads "UserLanguage" itself rather than asking the manager. PlayerPrefs.GetInt returns 0 for
    /// a missing key, and the &lt;= 1 test sends 0 or any negative value to English. Values above 7
    /// leave both strings null.
    /// </summary>
    private void Languages()
    {
        currentLanguage = PlayerPrefs.GetInt("UserLanguage");

        if (currentLanguage <= 1)
        {
            English();
        }
        else if (currentLanguage == 2)
        {
            Chinese();
        }
        else if (currentLanguage == 3)
        {
            French();
        }
        else if (currentLanguage == 4)
        {
            Portugal();
        }
        else if (currentLanguage == 5)
        {
            Germany();
        }
        else if (currentLanguage == 6)
        {
            Russian();
        }
        else if (currentLanguage == 7)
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
        // Sets the strings during Awake, so they are ready before Start passes them to the
        // manager.
        Languages();
        Light_Point = GameObject.FindGameObjectsWithTag("Light_Point");
        Spown_Bulb();
    }
    void Start()
    {
        LeveL_Manager.Lv_mg.TextANdImage(text1,text2, 0);
        Spown_Light();
        EnemyMulti();
        
    }
    void Update()
    {
        LeveL_Manager.Lv_mg.CheckFor_Level_1_5();
    }

    /// <summary>
    /// Gives each Light_Point marker a stand with the same position, rotation and scale, then plays
    /// its particles. Play throws if the prefab has no ParticleSystem.
    /// </summary>
    void Spown_Light()
    {
        for (int i = 0; i < Light_Point.Length; i++)
        {

            GameObject l = Instantiate(Light_Stand);
            l.transform.position = Light_Point[i].transform.position;
            l.transform.rotation = Light_Point[i].transform.rotation;
            l.transform.localScale = Light_Point[i].transform.localScale;
            l.GetComponentInChildren<ParticleSystem>().Play();
        }
    }
    void Spown_Bulb()
    {
        if (Bulb_Position == null)
            return;
        for (int i = 0; i < Bulb_Position.Length; i++)
        {

            // Each bulb sits at its marker's position and takes this director's rotation.
            Instantiate(bulbObject, Bulb_Position[i].transform.position, transform.rotation);
        }
        current_Bulb_Count = Bulb_Position.Length;
    }
    /// <summary>
    /// Only the second enemy count and the later assignments decide the result: each Enemy is worth
    /// 5 and each bulb 1. For example, 20 bulbs and 4 enemies give 20 + 20 = 40.
    /// </summary>
    void EnemyMulti()
    {
        bulb = GameObject.FindGameObjectsWithTag("Bulb");
        number_of_Bulb = bulb.Length;
        EnemyCount = GameObject.FindGameObjectsWithTag("Enemy");
        howManyEnemy = EnemyCount.Length;
        EnemyCount = GameObject.FindGameObjectsWithTag("Enemy");
        howManyEnemy = EnemyCount.Length * 5;
        number_of_Bulb = number_of_Bulb * 1;
        num_Bulb = number_of_Bulb + howManyEnemy;

    }
    /// <summary>
    /// Each call adds the shown points to the saved total again before returning.
    /// </summary>
    public double Check_How_Many_Bulb()
    {
        int Gp = PlayerPrefs.GetInt("GamePointText");
        GamePoint = int.Parse(bulbText.text);
        print("GamePoint = " + GamePoint);
        Gp = Gp + GamePoint;
        PlayerPrefs.SetInt("GamePointText", Gp);
        print("num = " + Gp);

        // A target of 40 with 25 shown returns 15; once the points pass 40 the result is negative.
        return num_Bulb - GamePoint;

    }
}
