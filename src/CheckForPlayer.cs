/*
 * Reads the saved character number on load and hides the shoot button for characters 5 and above
 * except 6; for example, 7 hides it while 4 or 6 keep it.
 */
using UnityEngine;

public class CheckForPlayer : MonoBehaviour
{
    GameObject Player;

    public GameObject specialBtn;
    public GameObject shootBtn;
    int s_SelectedAvater;

    void Awake()
    {
        s_SelectedAvater = PlayerPrefs.GetInt("curentCharacher");

        if(s_SelectedAvater >=5)
        {
            shootBtn.SetActive(false);
        }

        if(s_SelectedAvater == 6)
        {
            shootBtn.SetActive(true);
        }
    }

}
