/*
 * Shows each level's earned star rating when the scene starts. Start passes every level's array of
 * star objects, with its level number, to level_Star. level_Star reads the rating saved in
 * PlayerPrefs under that number as a string key and turns on the one object for that rating.
 */
using UnityEngine;

public class Star_Rating : MonoBehaviour
{
    public GameObject[] Dungun_Lv1_Star;
    public GameObject[] Dungun_Lv_2Star;
    public GameObject[] Dungun_Lv3_Star;
    public GameObject[] Dungun_Lv4_Star;
    public GameObject[] Dungun_Lv5_Star;
    public GameObject[] CastleWall_Lv6_Star;
    public GameObject[] CastleWall_Lv7_Star;
    public GameObject[] CastleWall_Lv8_Star;
    public GameObject[] CastleWall_Lv9_Star;
    public GameObject[] CastleWall_Lv10_Star;
    public GameObject[] GreenPasture_Lv11_Star;
    public GameObject[] GreenPasture_Lv12_Star;
    public GameObject[] GreenPasture_Lv13_Star;
    public GameObject[] GreenPasture_Lv14_Star;
    public GameObject[] GreenPasture_Lv15_Star;
    public GameObject[] RockyEnds_Lv16_Star;
    public GameObject[] RockyEnds_Lv17_Star;
    public GameObject[] RockyEnds_Lv18_Star;
    public GameObject[] RockyEnds_Lv19_Star;
    public GameObject[] RockyEnds_Lv20_Star;


    // Start is called before the first frame update
    void Start()
    {

        level_Star(Dungun_Lv1_Star, "1");
        level_Star(Dungun_Lv_2Star, "2");
        level_Star(Dungun_Lv3_Star, "3");
        level_Star(Dungun_Lv4_Star, "4");
        level_Star(Dungun_Lv5_Star, "5");
        level_Star(CastleWall_Lv6_Star, "6");
        level_Star(CastleWall_Lv7_Star, "7");
        level_Star(CastleWall_Lv8_Star, "8");
        level_Star(CastleWall_Lv9_Star, "9");
        level_Star(CastleWall_Lv10_Star, "10");
        level_Star(GreenPasture_Lv11_Star, "11");
        level_Star(GreenPasture_Lv12_Star, "12");
        level_Star(GreenPasture_Lv13_Star, "13");
        level_Star(GreenPasture_Lv14_Star, "14");
        level_Star(GreenPasture_Lv15_Star, "15");
        level_Star(RockyEnds_Lv16_Star, "16");
        level_Star(RockyEnds_Lv17_Star, "17");
        level_Star(RockyEnds_Lv18_Star, "18");
        level_Star(RockyEnds_Lv19_Star, "19");
        level_Star(RockyEnds_Lv20_Star, "20");

    }
    private void level_Star(GameObject[] levelStar, string level)
    {
        // A level with no saved rating reads 0, and 0 or any value above 3 turns nothing on.
        int starRecieved = PlayerPrefs.GetInt(level, 0);

        // Only the element for the exact count is turned on, never the lower ones: a saved 2 under
        // key "7" turns on CastleWall_Lv7_Star[1] alone. Each array needs at least three elements
        // for a 3-star rating.
        if (starRecieved == 1)
        {
            levelStar[0].SetActive(true);

        }
        else if (starRecieved == 2)
        {
            levelStar[1].SetActive(true);

        }
        if (starRecieved == 3)
        {
            levelStar[2].SetActive(true);

        }
    }
}
