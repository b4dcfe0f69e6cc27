/*
 * Tracks the player's health and shows it as a row of bulb images. Awake publishes the instance
 * through p_health and picks the starting value from the scene name. Each frame, Update first
 * clamps health at zero through Has_Health, then CheckHealth shows one bulb per point.
 * Subtract_from_Health and Add_to_Health change the value without bounds, and the next Update
 * clamps it.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
public class public_Health : MonoBehaviour
{
    public static public_Health p_health { set; get; }

    public int health;
    public GameObject[] health_Bulb_Image;
    public bool hasHealth;



    private void Awake()
    {
        p_health = this;
        // The scenes Level_5, Level_10, Level_15 and Level_20 start with one point of health;
        // every other scene starts with five.
        if (SceneManager.GetActiveScene().name == "Level_20" || SceneManager.GetActiveScene().name == "Level_5" || SceneManager.GetActiveScene().name == "Level_15" || SceneManager.GetActiveScene().name == "Level_10")
        {
            health = 1;
        }
        else
        {
            health = 5;
        }

    }
    void Start()
    {
        p_health = this;
    }

    private void Update()
    {
        if (Has_Health())
        {
            print("Yes ok ok ok");
        }
        CheckHealth();
    }
    public void Subtract_from_Health(int sub)
    {
        health = health - sub;
    }
    public void Add_to_Health()
    {
        health = health + 1;
    }
    public bool Has_Health()
    {
        // The flag turns true once health reaches zero, and nothing in this class sets it back to
        // false, so after that the method keeps returning true.
        if (health <= 0)
        {
            health = 0;
            hasHealth = true;
        }

        return hasHealth;
    }
    void CheckHealth()
    {
        // Values above 5 are cut back to 5. This branch reads indices 0 to 4, so the array needs
        // at least five entries.
        if (health >= 5) //checkingforfiveHealth
        {
            health = 5;
            for (int i = 0; i < 5; i++)
            {
                health_Bulb_Image[i].SetActive(true);
            }
        }
        else if (health == 4) //checkingforfouyrHealth
        {
            // Each branch turns on the first n images and turns off the rest: with health 3,
            // indices 0 to 2 are shown and 3 and 4 are hidden.
            for (int i = 0; i < health_Bulb_Image.Length; i++)
            {
                health_Bulb_Image[i].SetActive(true);
                if (i > 3)
                {
                    health_Bulb_Image[i].SetActive(false);
                }

            }

        }
        else if (health == 3)
        {
            for (int i = 0; i < health_Bulb_Image.Length; i++)
            {
                health_Bulb_Image[i].SetActive(true);
                if (i > 2)
                {
                    health_Bulb_Image[i].SetActive(false);
                }
            }

        }

        else if (health == 2)
        {
            for (int i = 0; i < health_Bulb_Image.Length; i++)
            {
                health_Bulb_Image[i].SetActive(true);
                if (i > 1)
                {
                    health_Bulb_Image[i].SetActive(false);
                }
            }

        }
        else if (health == 1)
        {
            for (int i = 0; i < health_Bulb_Image.Length; i++)
            {
                health_Bulb_Image[i].SetActive(true);
                if (i > 0)
                {
                    health_Bulb_Image[i].SetActive(false);
                }
            }

        }
        else if (health == 0)
        {
            for (int i = 0; i < health_Bulb_Image.Length; i++)
            {
                health_Bulb_Image[i].SetActive(false);
            }

        }
    }
}
