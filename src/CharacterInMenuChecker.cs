/*
 * Builds and toggles the character shown in a menu. On Awake it instantiates ten avatar prefabs as
 * hidden children of PositionToSpown and reveals the one picked by the stored "curentCharacher"
 * value. Every frame it reads Characters_Sel.SelecteCharacter.Active_Character, shows only the
 * matching copy and writes that index to PlayerPrefs under "saveState". Selection values 0 and 1
 * both map to slot 0, and each value n from 2 to 10 maps to slot n-1; any other value leaves
 * visibility as it was. Update indexes spawnedAvater directly, so it relies on Awake having filled
 * every slot.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CharacterInMenuChecker : MonoBehaviour
{
    /// <summary>
    /// Selection index copied each frame from Characters_Sel; only values 0 to 10 change what is
    /// shown.
    /// </summary>
    public int CharacterInMenu;
    /// <summary>
    /// Prefabs to copy; the spawn loop reads indices 0 to 9, so this array needs at least ten
    /// entries or Awake throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] Avater;
    /// <summary>
    /// Fixed at ten slots, which sets how many prefabs are instantiated and how many copies each
    /// visibility loop walks.
    /// </summary>
    private GameObject[] spawnedAvater = new GameObject[10];
    /// <summary>
    /// Mirrors the value written to the "saveState" PlayerPrefs key; it is assigned here but not
    /// read in this class.
    /// </summary>
    private int saveState;
    /// <summary>
    /// Taken from PlayerPrefs "curentCharacher"; GetInt returns 0 when the key is missing, so a
    /// fresh install shows slot 0.
    /// </summary>
    public int currentState;
    /// <summary>
    /// Parent for all copies and the source of their scale; slots 2 to 9 also take its position and
    /// rotation.
    /// </summary>
    public Transform PositionToSpown;
    /// <summary>
    /// Position source for slots 0 and 1; its own local rotation is overwritten with (0, 90, 0)
    /// during spawning.
    /// </summary>
    public Transform posi;

    /// <summary>
    /// Instantiates every slot hidden, then activates one slot from currentState using the same
    /// mapping as SetCharacterActiveInMenu.
    /// </summary>
    private void AvaterSpawner()
    {
        currentState = PlayerPrefs.GetInt("curentCharacher");
        for (int i = 0; i < spawnedAvater.Length; i++)
        {
            // Slots 0 and 1 are placed at posi with a fixed 90-degree yaw, while the others copy
            // PositionToSpown's full pose.
            if (i < 2)
            {
                var copy = Instantiate(Avater[i]);
                copy.transform.position = posi.position;
                // The chained assignment sets both the copy's and posi's local Euler angles to (0,
                // 90, 0).
                copy.transform.localEulerAngles = posi.localEulerAngles = new Vector3(0, 90, 0);
                copy.transform.localScale = PositionToSpown.transform.localScale;
                copy.SetActive(false);
                // SetParent with one argument keeps world position, rotation and scale, so the
                // pose and scale assigned above survive parenting.
                copy.transform.SetParent(PositionToSpown);
                spawnedAvater[i] = copy;
            }
            else
            {
                var copy = Instantiate(Avater[i]);
                copy.transform.position = PositionToSpown.position;
                copy.transform.rotation = PositionToSpown.rotation;
                copy.transform.localScale = PositionToSpown.transform.localScale;
                copy.SetActive(false);
                copy.transform.SetParent(PositionToSpown);
                spawnedAvater[i] = copy;
            }
        }
        // Example: a stored value of 3 skips this branch and reaches the currentState == 3 case,
        // leaving only slot 2 active.
        if (currentState == 0 || currentState == 1)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {

                spawnedAvater[i].SetActive(false);
                if (i == 0)
                {
                    spawnedAvater[i].SetActive(true);

                }
            }
        }
        else if (currentState == 2)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 1)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (currentState == 3)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {

                if (i == 2)
                {
                    spawnedAvater[i].SetActive(true);
                }
                else
                {
                    spawnedAvater[i].SetActive(false);
                }
            }
        }
        else if (currentState == 4)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {

                if (i == 3)
                {
                    spawnedAvater[i].SetActive(true);
                }
                else
                {
                    spawnedAvater[i].SetActive(false);
                }
            }
        }
        else if (currentState == 5)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 4)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (currentState == 6)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 5)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (currentState == 7)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 6)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (currentState == 8)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 7)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (currentState == 9)
        {
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 8)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (currentState == 10)
        {

            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 9)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }



    }
    /// <summary>
    /// Plays the named state on the Animator of character[x]; that element needs an Animator or
    /// GetComponent returns null and Play throws.
    /// </summary>
    void Animators(GameObject[] character, int x, string AnimationName)
    {
        character[x].GetComponent<Animator>().Play(AnimationName);
    }

    /// <summary>
    /// Spawning runs in Awake so spawnedAvater is full before the first Update reads it.
    /// </summary>
    private void Awake()
    {
        AvaterSpawner();
    }
    void Start()
    {

    }
    /// <summary>
    /// Visibility is re-applied and PlayerPrefs rewritten every frame, so a change in
    /// Active_Character shows up within one frame.
    /// </summary>
    void Update()
    {
        CharacterInMenu = Characters_Sel.SelecteCharacter.Active_Character;
        SetCharacterActiveInMenu();

    }
    /// <summary>
    /// For a value in 0 to 10, stores the value in saveState and PlayerPrefs, hides all ten copies
    /// and shows one. Example: CharacterInMenu 4 saves 4 and leaves only slot 3 active; 0 and 1
    /// both save 0 and show slot 0.
    /// </summary>
    void SetCharacterActiveInMenu()
    {

        if (CharacterInMenu == 0 || CharacterInMenu == 1)
        {
            saveState = 0;
            PlayerPrefs.SetInt("saveState", 0);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 0)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 2)
        {
            saveState = 2;
            PlayerPrefs.SetInt("saveState", 2);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 1)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 3)
        {
            saveState = 3;
            PlayerPrefs.SetInt("saveState", 3);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 2)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 4)
        {
            saveState = 4;
            PlayerPrefs.SetInt("saveState", 4);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 3)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 5)
        {
            saveState = 5;
            PlayerPrefs.SetInt("saveState", 5);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 4)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 6)
        {
            saveState = 6;
            PlayerPrefs.SetInt("saveState", 6);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 5)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 7)
        {
            saveState = 7;
            PlayerPrefs.SetInt("saveState", 7);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 6)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 8)
        {
            saveState = 8;
            PlayerPrefs.SetInt("saveState", 8);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 7)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 9)
        {
            saveState = 9;
            PlayerPrefs.SetInt("saveState", 9);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 8)
                {
                    spawnedAvater[i].SetActive(true);
                }
            }
        }
        else if (CharacterInMenu == 10)
        {
            saveState = 10;
            PlayerPrefs.SetInt("saveState", 10);
            for (int i = 0; i < spawnedAvater.Length; i++)
            {
                spawnedAvater[i].SetActive(false);
                if (i == 9)
                {
                    spawnedAvater[i].SetActive(true);
                }

            }

        }



    }
}
