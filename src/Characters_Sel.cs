/*
 * Drives a ten-slot character picker. It builds one hidden preview instance per character prefab
 * and restores purchase flags, the point balance and the chosen character from PlayerPrefs. Each
 * character button then shows that character's name, three ability icons and preview, and records
 * the shown slot in buttonState. BuyBtn reads buttonState to spend points, and SelectBtn reads it
 * to store the choice under curentCharacher. Update waits on
 * Menu_Manager.m_Mangaer.isAvater_Active to either replay the saved choice or hide the whole
 * picker, and Awake must run first because every handler toggles entries of the spawned preview
 * array.
 */
using UnityEngine.UI;
using UnityEngine;


public class Characters_Sel : MonoBehaviour
{
    /// <summary>
    /// Static handle to the last instance whose Awake ran; it is assigned only after the previews
    /// have been spawned.
    /// </summary>
    public static Characters_Sel SelecteCharacter { get; set; }

    /// <summary>
    /// Caption of the Select button, refreshed from Language.Instance.selectText each time Select
    /// is shown.
    /// </summary>
    public Text select;
    /// <summary>
    /// Caption of the Buy button; the paid handlers write the price here as plain digits.
    /// </summary>
    public Text buy;
    public Text Character_Name;

    /// <summary>
    /// Shows the balance, and BuyBtn parses it back with int.Parse, so it must only ever hold an
    /// integer.
    /// </summary>
    public Text GamePointText;

    /// <summary>
    /// One-based number of the chosen character, loaded from curentCharacher in Awake. It is 0 when
    /// that key has never been written, and OnLoadFunct then treats it as character 1.
    /// </summary>
    public int Active_Character;

    /// <summary>
    /// HighLighter, button and the preview array are indexed together from 0, so button and the
    /// spawned previews need at least as many entries as HighLighter.
    /// </summary>
    public GameObject[] HighLighter;

    public Button[] button;

    /// <summary>
    /// These starting values are replaced in Awake by PlayerPrefs keys one to ten, which read as 0
    /// when absent.
    /// </summary>
    private int one = 1;
    private int two = 2;
    private int three = 3;
    private int four = 4;
    private int five = 13;
    private int six = 13;
    private int seven = 13;
    private int eight = 13;
    private int nine = 13;
    private int ten = 13;

    /// <summary>
    /// Preview prefabs in slot order: index i is character i + 1, matching HighLighter and button.
    /// </summary>
    public GameObject[] character;

    /// <summary>
    /// Three icon slots; every handler fills indexes 0 to 2.
    /// </summary>
    public Image[] character_Ability;

    /// <summary>
    /// Ability icon sprites; the handlers pick indexes 0 to 3, so at least four entries are needed.
    /// </summary>
    public Sprite[] capacity;

    public Sprite[] capacityspawned;

    /// <summary>
    /// Parent of every preview, and the source of position and rotation for characters 3 onward and
    /// of scale for all of them.
    /// </summary>
    public Transform PositionToSpown;

    protected int First;
    protected int Second;
    protected int Third;
    protected int Fourth;
    protected int Fifth;
    protected int Six;
    protected int Seven;
    protected int Eigth;
    protected int Nine;
    protected int Ten;

    /// <summary>
    /// One-based slot last shown by a character handler, from 1 to 10. It stays 0 until a handler
    /// runs, and while it is 0, BuyBtn and SelectBtn change nothing.
    /// </summary>
    public int buttonState = 0;

    /// <summary>
    /// Purchase flags for characters 3 to 10: 0 (the PlayerPrefs default) means not bought and 1
    /// means bought. Characters 1 and 2 have no flag and always offer Select.
    /// </summary>
    private int locked3;
    private int locked4;
    private int locked5;
    private int locked6;
    private int locked7;
    private int locked8;
    private int locked9;
    private int locked10;

    /// <summary>
    /// The paid handlers switch one of these on and the other off according to the character's
    /// locked flag.
    /// </summary>
    public GameObject BUY;
    public GameObject SELECT;
    /// <summary>
    /// Working balance; BuyBtn re-reads it from GamePointText before each purchase, so the label
    /// text is what actually gets charged.
    /// </summary>
    private int GamePoint;

    public int check = 0;
    public int x = 1;
    private int loadGamePoint;

    /// <summary>
    /// One preview per entry of character, filled by AvaterSpawner; with ten slots, character can
    /// hold at most ten prefabs.
    /// </summary>
    private GameObject[] spawnedAvater = new GameObject[10];

    public int LanguageCheck = 0;

    /// <summary>
    /// Placement anchor used only for the first two previews.
    /// </summary>
    public Transform posi;
    /// <summary>
    /// Instantiates every prefab in character, hides it and parents it under PositionToSpown so a
    /// handler can later switch it on by index. The first two are placed at posi with a fixed
    /// rotation of (0, 2, 0), which the chained assignment also writes onto posi itself; the others
    /// copy PositionToSpown's position and rotation. SetParent without a second argument keeps the
    /// world position, so each instance stays where it was placed.
    /// </summary>
    void AvaterSpawner()
    {
        for(int i = 0; i < character.Length; i++)
        {
            if (i < 2)
            {
                GameObject spawnedAvater1 = Instantiate(character[i]);
                spawnedAvater1.transform.position = posi.position;
                spawnedAvater1.transform.localEulerAngles = posi.localEulerAngles = new Vector3(0, 2, 0);
                spawnedAvater1.transform.localScale = PositionToSpown.localScale;
                spawnedAvater1.SetActive(false);
                spawnedAvater1.transform.SetParent(PositionToSpown);

                spawnedAvater[i] = spawnedAvater1;
            }
            else
            {
                GameObject spawnedAvater1 = Instantiate(character[i]);
                spawnedAvater1.transform.position = PositionToSpown.position;
                spawnedAvater1.transform.rotation = PositionToSpown.rotation;
                spawnedAvater1.transform.localScale = PositionToSpown.localScale;
                spawnedAvater1.SetActive(false);
                spawnedAvater1.transform.SetParent(PositionToSpown);

                spawnedAvater[i] = spawnedAvater1;
            } 
        }
    }


     /// <summary>
     /// Previews are spawned before anything else so that handlers invoked later find them.
     /// PlayerPrefs.GetInt yields 0 for missing keys, so on a fresh install every paid character is
     /// locked, the balance is 0 and Active_Character is 0.
     /// </summary>
     void Awake()
    {
        AvaterSpawner();
        SelecteCharacter = this;

        locked3 = PlayerPrefs.GetInt("Bought3");
        locked4 = PlayerPrefs.GetInt("Bought4");
        locked5 = PlayerPrefs.GetInt("Bought5");
        locked6 = PlayerPrefs.GetInt("Bought6");
        locked7 = PlayerPrefs.GetInt("Bought7");
        locked8 = PlayerPrefs.GetInt("Bought8");
        locked9 = PlayerPrefs.GetInt("Bought9");
        locked10 = PlayerPrefs.GetInt("Bought10");

        GamePoint = PlayerPrefs.GetInt("GamePointText");
        // The label is filled from the stored balance here, and BuyBtn parses this label later.
        GamePointText.text = GamePoint.ToString();


        
        First = one = PlayerPrefs.GetInt("one");
        Second = two = PlayerPrefs.GetInt("two");
        Third = three = PlayerPrefs.GetInt("three");
        Fourth = four = PlayerPrefs.GetInt("four");
        Fifth = five = PlayerPrefs.GetInt("five");
        Six = six = PlayerPrefs.GetInt("six");
        Seven = seven = PlayerPrefs.GetInt("seven");
        Eigth = eight = PlayerPrefs.GetInt("eigth");
        Nine = nine = PlayerPrefs.GetInt("nine");
        Ten = ten = PlayerPrefs.GetInt("ten");

        Active_Character = PlayerPrefs.GetInt("curentCharacher");
  
       
    }

    /// <summary>
    /// Replays the handler for the stored character so the picker opens on it, then calls
    /// SelectedFunction after the handler's own Language call. The parameter x hides the public
    /// field x. Example: x = 0 on a first run takes the first branch, shows character 1, sets
    /// Active_Character to 1 and saves 1 under curentCharacher. A value outside 0 to 10 does
    /// nothing.
    /// </summary>
    void OnLoadFunct(int x)
    { 
        if (x == 1 || x == 0)
        {
            FirstCharacterBt();
            Active_Character = 1;
            Language.Instance.SelectedFunction();
            PlayerPrefs.SetInt("curentCharacher", 1);

        }
        
        else if (x == 2)
        {
            SecondCharacterBt();
            Language.Instance.SelectedFunction();
        }
        
        else if (x == 3)
        {
            ThirdCharacterBt();
            Language.Instance.SelectedFunction();
        }
        
        else if (x == 4)
        {
            FourthCharacterBt();
            Language.Instance.SelectedFunction();
        }
        
        else if (x == 5)
        {
            FifthCharacterBt();
            Language.Instance.SelectedFunction();
        }

        else if (x == 6)
        {
            SixthCharacterBt();
            Language.Instance.SelectedFunction();
        }
        
        else if (x == 7)
        {
            SeventhCharacterBt();
            Language.Instance.SelectedFunction();
        }
        
        else if (x == 8)
        {
            EigthCharacterBt();
            Language.Instance.SelectedFunction();
        }
        
        else if (x == 9)
        {
            NinethCharacterBt();
            Language.Instance.SelectedFunction();
        }
        
        else if (x == 10)
        {
            TenthCharacterBt();
            Language.Instance.SelectedFunction();
        }
    }
    private void Start()
    {
        
    }

    /// <summary>
    /// Highlights zero-based slot x, disables only its button so it cannot be pressed again, and
    /// shows its preview; every other slot gets the reverse. FirstCharacterBt performs the same
    /// loop inline.
    /// </summary>
    void AvaterFunction(int x)
    {
        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == x)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;

                spawnedAvater[i].SetActive(true);
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);

                spawnedAvater[i].SetActive(false);
            }
        }
    }


    // Update is called once per frame
    void Update()
    {

        // isAvater_Active acts as a one-shot request. A value of 1 restores the saved character
        // through OnLoadFunct, and 0 hides every highlight and preview and disables every button.
        // Either way the flag is reset to 2 so the branch does not repeat on the next frame, and
        // any other value leaves the picker untouched.
        if (Menu_Manager.m_Mangaer.isAvater_Active == 1)
        {
            OnLoadFunct(Active_Character);
            Menu_Manager.m_Mangaer.isAvater_Active = 2;
        }
        else if (Menu_Manager.m_Mangaer.isAvater_Active == 0)
        {
            // All buttons are disabled here, so the picker stays inert until OnLoadFunct or a
            // handler re-enables the unselected ones.
            for (int i = 0; i < HighLighter.Length; i++)
            {
                
                    button[i].interactable = false;
                    HighLighter[i].SetActive(false);
                    spawnedAvater[i].SetActive(false);
                
            }
            Menu_Manager.m_Mangaer.isAvater_Active = 2;
        }
    }
    /// <summary>
    /// Shows Select in place of Buy, leaving only one of the pair active.
    /// </summary>
    void turnSelectBtnTrue()
    {
        BUY.SetActive(false);
        SELECT.SetActive(true);
    }

    /// <summary>
    /// Returns a new copy of capacity[x] rather than the asset itself, so each call creates another
    /// Sprite object; x must be a valid index into capacity.
    /// </summary>
    Sprite SpawnSprite(int x)
    {
        return Instantiate(capacity[x]);
    }

    /// <summary>
    /// Shows character 1, which is free: no purchase flag is checked and the method always ends
    /// with Select visible. The Language call picks SelectedFunction when this character is already
    /// Active_Character and SelectFunction otherwise.
    /// </summary>
    public void FirstCharacterBt()
    {

        if (Active_Character == 1)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }

        music_Manager.instance.BtnPress_Music();
        Character_Name.text = "Smile";

        // The icon indexes for each character are fixed in code, so reordering capacity changes
        // every character's icons.
        character_Ability[0].overrideSprite = SpawnSprite(0);
        character_Ability[1].overrideSprite = SpawnSprite(3);
        character_Ability[2].overrideSprite = SpawnSprite(0);

        // Unity's object truth test skips the swap when BUY is unassigned or destroyed.
        if (BUY)
        {
            turnSelectBtnTrue();
        }



        // Slot 0 is highlighted and its button disabled; every other slot is reset, which clears
        // the highlight left by the previous choice.
        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 0)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;

                spawnedAvater[i].SetActive(true);
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);

          
                spawnedAvater[i].SetActive(false);
            }
        }
        // The paid handlers for characters 3 to 9 also write this value to PlayerPrefs; this one
        // only sets it in memory.
        buttonState = 1;
    }

    /// <summary>
    /// Shows character 2, which is also free. It splits the work into a highlight loop over
    /// HighLighter and a preview loop over character, which hides each preview before showing index
    /// 1.
    /// </summary>
    public void SecondCharacterBt()
    {


        if (Active_Character == 2)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }

        music_Manager.instance.BtnPress_Music();
        Character_Name.text = "Female Smile";
      

        character_Ability[0].overrideSprite = SpawnSprite(0);
        character_Ability[1].overrideSprite = SpawnSprite(3);
        character_Ability[2].overrideSprite = SpawnSprite(0);

        // Copies the current localized Select caption before the button is shown.
        select.text = Language.Instance.selectText.text;

        if (BUY)
        {
            
            turnSelectBtnTrue();

        }



        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 1)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 1)
            {
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 2;
    }

    /// <summary>
    /// Shows character 3 and chooses between Buy and Select from locked3. Select is switched on
    /// first and then overridden: if locked3 is 0, the price goes into the Buy label and Buy
    /// replaces Select; otherwise Select stays, with a refreshed caption.
    /// </summary>
    public void ThirdCharacterBt()
    {

        

        if (Active_Character == 3)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }

        music_Manager.instance.BtnPress_Music();
        Character_Name.text = "Mustach";


        character_Ability[0].overrideSprite = SpawnSprite(0);
        character_Ability[1].overrideSprite = SpawnSprite(3);
        character_Ability[2].overrideSprite = SpawnSprite(1);

        select.text = Language.Instance.selectText.text;

        if (BUY)
        {

            turnSelectBtnTrue();
            
        }



        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 2)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 2)
            {
                spawnedAvater[i].SetActive(true);
            }
        }
        // Must be set before the user presses Buy, since BuyBtn looks up the price from this
        // number.
        buttonState = 3;

        if (locked3 == 0)
        {
            // The price shown here must match the amount BuyBtn charges for buttonState 3, because
            // the two are written separately.
            buy.text = "500";
            SELECT.SetActive(false);
            BUY.SetActive(true);
            
        }
        else
        {
            if (BUY)
            {
                turnSelectBtnTrue();
                select.text = Language.Instance.selectText.text;
            }

        }
        // The shown slot is also saved under the buttonState key.
        PlayerPrefs.SetInt("buttonState", 3);
    }

    /// <summary>
    /// Same flow as the third handler, with locked4 and a price of 700.
    /// </summary>
    public void FourthCharacterBt()
    {
        


        if (Active_Character == 4)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }
        music_Manager.instance.BtnPress_Music();


        character_Ability[0].overrideSprite = SpawnSprite(0);
        character_Ability[1].overrideSprite = SpawnSprite(3);
        character_Ability[2].overrideSprite = SpawnSprite(0);

        select.text = Language.Instance.selectText.text;
        Character_Name.text = "RayBarn";



        if (BUY)
        {

            turnSelectBtnTrue();
        }


        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 3)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 3)
            {
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 4;

        if (locked4 == 0)
        {
            buy.text = "700";
            SELECT.SetActive(false);
            BUY.SetActive(true);
            
        } 
        else
        {
            if (BUY)
            {
                turnSelectBtnTrue();
                select.text = Language.Instance.selectText.text;
            }

        }

        PlayerPrefs.SetInt("buttonState", 4);
    }

    /// <summary>
    /// Same flow with locked5 and a price of 1500, except that Select is not switched on before the
    /// flag check, so the check alone decides between Buy and Select.
    /// </summary>
    public void FifthCharacterBt()
    {
        

        if (Active_Character == 5)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }

        music_Manager.instance.BtnPress_Music();
        Character_Name.text = "CowBoy";

        character_Ability[0].overrideSprite = SpawnSprite(2);
        character_Ability[1].overrideSprite = SpawnSprite(3);
        character_Ability[2].overrideSprite = SpawnSprite(1);


        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 4)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 4)
            {
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 5;

        if (locked5 == 0)
        {
            buy.text = "1500";
            SELECT.SetActive(false);
            BUY.SetActive(true);
           
        }
        else
        {
            if (BUY)
            {
                turnSelectBtnTrue();
                select.text = Language.Instance.selectText.text;
            }

        }
        PlayerPrefs.SetInt("buttonState", 5);
    }

    /// <summary>
    /// Same flow with locked6 and a price of 2500.
    /// </summary>
    public void SixthCharacterBt()
    {

        

        if (Active_Character == 6)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }
        music_Manager.instance.BtnPress_Music();
        Character_Name.text = "Dodie";

        character_Ability[0].overrideSprite = SpawnSprite(1);
        character_Ability[1].overrideSprite = SpawnSprite(2);
        character_Ability[2].overrideSprite = SpawnSprite(1);


        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 5)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 5)
            {
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 6;

        if (locked6 == 0)
        {
            SELECT.SetActive(false);
            BUY.SetActive(true);
            buy.text = "2500";


        }
        else
        {
            if (BUY)
            {
                select.text = Language.Instance.selectText.text;
                turnSelectBtnTrue();
            }

        }

        PlayerPrefs.SetInt("buttonState", 6);
    }

    /// <summary>
    /// Same flow with locked7 and a price of 1000, cheaper than characters 5 and 6.
    /// </summary>
    public void SeventhCharacterBt()
    {
        
        if (Active_Character == 7)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }
        music_Manager.instance.BtnPress_Music();

        Character_Name.text = "Robot";


        character_Ability[0].overrideSprite = SpawnSprite(0);
        character_Ability[1].overrideSprite = SpawnSprite(0);
        character_Ability[2].overrideSprite = SpawnSprite(3);



        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 6)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 6)
            {
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 7;

        if (locked7 == 0)
        {
            SELECT.SetActive(false);
            BUY.SetActive(true);
            buy.text = "1000";

            
        }
        else
        {
            if (BUY)
            {
                turnSelectBtnTrue();
                select.text = Language.Instance.selectText.text;
            }

        }

        PlayerPrefs.SetInt("buttonState", 7);
    }

    /// <summary>
    /// Same flow with locked8 and a price of 5000.
    /// </summary>
    public void EigthCharacterBt()
    {
        

        if (Active_Character == 8)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }
        music_Manager.instance.BtnPress_Music();

        character_Ability[0].overrideSprite = SpawnSprite(3);
        character_Ability[1].overrideSprite = SpawnSprite(1);
        character_Ability[2].overrideSprite = SpawnSprite(2);
        
        Character_Name.text = "Alien";

        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 7)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 7)
            {
               
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 8;

        if (locked8 == 0)
        {
            SELECT.SetActive(false);
            BUY.SetActive(true);
            buy.text = "5000";
            

        }
        else
        {
            if (BUY)
            {
                turnSelectBtnTrue();
                select.text = Language.Instance.selectText.text;
            }

        }

        PlayerPrefs.SetInt("buttonState", 8);
    }

    /// <summary>
    /// Same flow with locked9 and a price of 7000.
    /// </summary>
    public void NinethCharacterBt()
    {


        if (Active_Character == 9)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }
        music_Manager.instance.BtnPress_Music();

        Character_Name.text = "Vampire";


        character_Ability[0].overrideSprite = SpawnSprite(2);
        character_Ability[1].overrideSprite = SpawnSprite(0);
        character_Ability[2].overrideSprite = SpawnSprite(3);


        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 8)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
            
            spawnedAvater[i].SetActive(false);
            if (i == 8)
            {
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 9;

        if (locked9 == 0)
        {
            SELECT.SetActive(false);
            BUY.SetActive(true);
            buy.text = "7000";
            
        }
        else
        {
            if (BUY)
            {
                select.text = Language.Instance.selectText.text;
                turnSelectBtnTrue();
            }

        }

        PlayerPrefs.SetInt("buttonState", 9);
    }

    /// <summary>
    /// Same flow with locked10 and a price of 10000.
    /// </summary>
    public void TenthCharacterBt()
    {
        

        if (Active_Character == 10)
        {
            Language.Instance.SelectedFunction();
        }
        else
        {

            Language.Instance.SelectFunction();
        }
        music_Manager.instance.BtnPress_Music();

        Character_Name.text = "Ninja";

        character_Ability[0].overrideSprite = SpawnSprite(3);
        character_Ability[1].overrideSprite = SpawnSprite(0);
        character_Ability[2].overrideSprite = SpawnSprite(3);


        for (int i = 0; i < HighLighter.Length; i++)
        {
            if (i == 9)
            {
                HighLighter[i].SetActive(true);
                button[i].interactable = false;
            }
            else
            {
                button[i].interactable = true;
                HighLighter[i].SetActive(false);
            }
        }
        for (int i = 0; i < character.Length; i++)
        {
           
            spawnedAvater[i].SetActive(false);
            if (i == 9)
            {
                
                spawnedAvater[i].SetActive(true);
            }
        }
        buttonState = 10;

        if (locked10 == 0)
        {
            SELECT.SetActive(false);
            BUY.SetActive(true);
            buy.text = "10000";
            
        }
        else
        {
            if (BUY)
            {
                select.text = Language.Instance.selectText.text;
                turnSelectBtnTrue();
            }

        }

        
    }


    /// <summary>
    /// Charges the price for the slot in buttonState against the balance parsed from GamePointText;
    /// a non-numeric label makes int.Parse throw before any check. If the balance covers the price,
    /// it subtracts it, updates the label and PlayerPrefs, swaps Buy for Select, and marks the
    /// character bought both in memory and under its Bought key. Example: a balance of 1200 with
    /// buttonState 4 leaves 500 and sets Bought4 to 1, while a balance of 600 changes nothing.
    /// Slots 0, 1 and 2 fall through with no effect.
    /// </summary>
    public void BuyBtn()
    {
        music_Manager.instance.BtnPress_Music();
        GamePoint = int.Parse(GamePointText.text);

        if (buttonState == 3)
        {

            // The comparison is >=, so an exact balance of 500 still buys and leaves 0.
            if (GamePoint >= 500)
            {
                GamePoint -= 500;
                // The label, the saved balance and the flag are all updated, so a later Awake
                // shows the same state.
                GamePointText.text = GamePoint.ToString();
                PlayerPrefs.SetInt("GamePointText", GamePoint);

                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked3 = 1;
                PlayerPrefs.SetInt("Bought3", 1);
            }
        }
        else if (buttonState == 4)
        {

            if (GamePoint >= 700)
            {
                GamePoint -= 700;
                GamePointText.text = GamePoint.ToString();
                PlayerPrefs.SetInt("GamePointText", GamePoint);

                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked4 = 1;
                PlayerPrefs.SetInt("Bought4", 1);
            }
        }
        else if (buttonState == 5)
        {

            if (GamePoint >= 1500)
            {
                GamePoint -= 1500;
                GamePointText.text = GamePoint.ToString();
                PlayerPrefs.SetInt("GamePointText", GamePoint);

                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked5 = 1;
                PlayerPrefs.SetInt("Bought5", 1);
            }
        }
        else if (buttonState == 6)
        {

            if (GamePoint >= 2500)
            {
                GamePoint -= 2500;
                GamePointText.text = GamePoint.ToString();
                PlayerPrefs.SetInt("GamePointText", GamePoint);

                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked6 = 1;
                PlayerPrefs.SetInt("Bought6", 1);

            }
        }
        else if (buttonState == 7)
        {

            if (GamePoint >= 1000)
            {
                GamePoint -= 1000;
                GamePointText.text = GamePoint.ToString();
                PlayerPrefs.SetInt("GamePointText", GamePoint);

                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked7 = 1;
                PlayerPrefs.SetInt("Bought7", 1);

            }
        }
        else if (buttonState == 8)
        {

            if (GamePoint >= 5000)
            {
                GamePoint -= 5000;
                GamePointText.text = GamePoint.ToString();
                PlayerPrefs.SetInt("GamePointText", GamePoint);

                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked8 = 1;
                PlayerPrefs.SetInt("Bought8", 1);



            }
        }
        else if (buttonState == 9)
        {

            if (GamePoint >= 7000)
            {
                GamePoint -= 7000;
                GamePointText.text = GamePoint.ToString();
                PlayerPrefs.SetInt("GamePointText", GamePoint);

                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked9 = 1;
                PlayerPrefs.SetInt("Bought9", 1);
            }
        }
        else if (buttonState == 10)
        {

            // The saves come in a different order than in the other branches, but the same keys
            // are written.
            if (GamePoint >= 10000)
            {
                GamePoint -= 10000;
                GamePointText.text = GamePoint.ToString();
                BUY.SetActive(false);
                SELECT.SetActive(true);
                select.text = Language.Instance.selectText.text;
                locked10 = 1;

                PlayerPrefs.SetInt("GamePointText", GamePoint);
                
                PlayerPrefs.SetInt("Bought10", 1);
            }
        }
    }

    /// <summary>
    /// Makes the shown slot the active character and saves it under curentCharacher, which Awake
    /// here and CheckForPlayer read on their next load. SelectedFunction is called so the label
    /// reflects the new state, and buttonState 0 changes nothing.
    /// </summary>
    public void SelectBtn()
    {
        music_Manager.instance.BtnPress_Music();
        if (buttonState == 1)
        {
            Active_Character = 1;
            Language.Instance.SelectedFunction();
            PlayerPrefs.SetInt("curentCharacher", 1);
        }
        else if (buttonState == 2)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 2;
            PlayerPrefs.SetInt("curentCharacher", 2);
        }
        else if (buttonState == 3)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 3;
            PlayerPrefs.SetInt("curentCharacher", 3);
        }
        else if (buttonState == 4)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 4;
            PlayerPrefs.SetInt("curentCharacher", 4);
        }
        else if (buttonState == 5)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 5;
            PlayerPrefs.SetInt("curentCharacher", 5);
        }
        else if (buttonState == 6)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 6;
            PlayerPrefs.SetInt("curentCharacher", 6);
        }
        else if (buttonState == 7)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 7;
            PlayerPrefs.SetInt("curentCharacher", 7);
        }
        else if (buttonState == 8)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 8;
            PlayerPrefs.SetInt("curentCharacher", 8);
        }
        else if (buttonState == 9)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 9;
            PlayerPrefs.SetInt("curentCharacher", 9);
        }
        else if (buttonState == 10)
        {
            Language.Instance.SelectedFunction();
            Active_Character = 10;
            PlayerPrefs.SetInt("curentCharacher", 10);
        }
    }
}
