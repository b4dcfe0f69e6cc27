/*
 * Backbut loads the b_Menu scene, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Back : MonoBehaviour
{
    public void Backbut()
    {
        SceneManager.LoadScene("b_Menu");
    }

}
