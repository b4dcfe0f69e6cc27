// b_Menu, built in code: the menu's managers on always-active roots, the 3D spots where the display
// characters stand, and a canvas whose panels start hidden, as in the real scene.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildMenu()
    {
        KeptManagers();

        // A hidden panel that carries the Animator a script plays on it.
        GameObject Animated(string name, Transform parent)
        {
            GameObject go = Hidden(name, parent);
            go.AddComponent<Animator>();
            return go;
        }
        GameObject[] AllHidden(GameObject[] all)
        {
            foreach (GameObject go in all) go.SetActive(false);
            return all;
        }

        // The camera the menu animates, the chapter houses on the map, and where the display
        // characters stand: on the character panel and on the map.
        var camera = Blank.Make("Main Camera", "MainCamera").AddComponent<Animator>();
        GameObject[] houses = Blank.Many<GameObject>(4, "Level_House_");
        Transform charSpawn = Blank.Make("CharSpawn", x: 10).transform, charPosi = Blank.Make("CharSpawnPosi", x: 10).transform;
        Transform mapSpawn = Blank.Make("MapCharSpawn", x: 20).transform, mapPosi = Blank.Make("MapCharPosi", x: 20).transform;

        // Display-only characters in the menu's order (card i+1): a model and an Animator, no
        // character script, so nothing of a level runs in the menu.
        string[] names = { "smile", "femalesmilly", "mustash", "raybarn", "cowboy", "dodie", "robot", "alien", "vampire", "ninja" };
        GameObject[] characters = names.Select(n =>
        {
            GameObject go = Blank.Make(n);
            go.AddComponent<Animator>();
            Blank.Add<SkinnedMeshRenderer>("Body", go.transform);
            return Host.Prefab(go);
        }).ToArray();

        Transform canvas = Blank.Make("Canvas").transform;
        Text loadingText = Blank.Add<Text>("Loading_Text", canvas);
        GameObject languageCanvas = Hidden("languageCanvas", canvas);
        GameObject touchToStart = Hidden("Touch_To_Start_Image", canvas);
        GameObject sideMenu = Animated("charcter_Shop_Settings_Image", canvas);

        // The level map: the chapter graphics, then four chapter planes of five level buttons, each
        // button with its label and its 1-, 2- and 3-star objects.
        GameObject levelSelection = Animated("Level_Selection_Plane", canvas);
        GameObject mainMap = Hidden("mainMap", levelSelection.transform);
        GameObject[] radial = Blank.Many<GameObject>(4, "radial_", levelSelection.transform);
        GameObject[] chapters = new[] { "Dungun_Plane", "CastleWall_Plane", "GreenPasture_Plane", "RockyEnds_Plane" }
            .Select(n => Hidden(n, levelSelection.transform)).ToArray();
        var levelButtons = new Button[20];
        var levelTexts = new Text[20];
        var stars = new GameObject[20][];
        for (int i = 0; i < 20; i++)
        {
            levelButtons[i] = Blank.Add<Button>("Level_" + (i + 1), chapters[i / 5].transform);
            levelTexts[i] = Blank.Add<Text>("Text", levelButtons[i].transform);
            stars[i] = AllHidden(Blank.Many<GameObject>(3, "Star", levelButtons[i].transform));
        }

        // The character panel: ten cards with highlighters, BUY (shown for a locked card) and
        // SELECT with their labels, and the pulsing play button.
        Transform characterPlane = Hidden("Character_Plane", canvas).transform;
        Button[] cards = Blank.Many<Button>(10, "Card_", characterPlane);
        GameObject[] highlighters = AllHidden(Blank.Many<GameObject>(10, "HighLighter_", characterPlane));
        GameObject buy = Hidden("BUY", characterPlane), select = Blank.Make("SELECT", parent: characterPlane);
        Text selectText = Blank.Add<Text>("Text", select.transform);
        Text playText = Blank.Add<Text>("PlayBtn", characterPlane);

        // Settings, about, shop (with its dialogs), exit, and the loading overlay.
        GameObject mainSettings = Hidden("mainSettings_Plane", canvas);
        GameObject settingsPlane = Animated("Settings_Plane", mainSettings.transform);
        GameObject shopPlane = Hidden("Shop_Plane", canvas);
        GameObject loadingImage = Animated("LoadingImage", canvas);

        var menu = Blank.Add<Menu_Manager>("Menu_Manager");
        menu.Loading_Text = loadingText;
        menu.ps = new ParticleSystem[2];
        menu.Cam_Movement = camera;
        menu.Level_House = houses;
        menu.languageCanvas = languageCanvas;
        menu.Touch_To_Start_Image = touchToStart;
        menu.charcter_Shop_Settings_Image = sideMenu;
        menu.Level_Selection_Plane = levelSelection;
        menu.mainMap = mainMap;
        menu.Dungun_Plane = chapters[0];
        menu.CastleWall_Plane = chapters[1];
        menu.GreenPasture_Plane = chapters[2];
        menu.RockyEnds_Plane = chapters[3];
        menu.instruction_Arrow_Background = Hidden("instruction_Arrow_Background", mainMap.transform);
        menu.instruction_Arrow = Animated("instruction_Arrow", mainMap.transform);
        menu.Character_Plane = characterPlane.gameObject;
        menu.mainSettings_Plane = mainSettings;
        menu.Settings_Plane = settingsPlane;
        menu.About_Plane = Hidden("About_Plane", canvas);
        menu.Shop_Plane = shopPlane;
        menu.Exit_Plane = Hidden("Exit_Plane", canvas);
        Blank.Fill(menu);

        // The first-run loading text and the SELECT label are Language's texts too.
        var language = Blank.Add<Language>("Language");
        language.firstLoadingText = loadingText;
        language.selectText = selectText;
        language.playbtn = playText;
        Blank.Fill(language);

        var levels = Blank.Add<Level_Button>("Level_Button");
        levels.LevelButton = levelButtons;
        levels.LevelText = levelTexts;
        levels.radial = radial;
        levels.LoadingImage = loadingImage;
        levels.loadingImageHolder = Blank.Add<Image>("loadingImageHolder", loadingImage.transform);
        levels.loadingSprites = Blank.Many<Sprite>(3, "loading");
        levels.playBtn = playText.transform;
        levels.speed = 0.2f;

        var characterSelect = Blank.Add<Characters_Sel>("Characters_Sel");
        characterSelect.select = selectText;
        characterSelect.buy = Blank.Add<Text>("Text", buy.transform);
        characterSelect.BUY = buy;
        characterSelect.SELECT = select;
        characterSelect.HighLighter = highlighters;
        characterSelect.button = cards;
        characterSelect.character = characters;
        characterSelect.character_Ability = new Image[3];
        characterSelect.capacity = new Sprite[4];
        characterSelect.PositionToSpown = charSpawn;
        characterSelect.posi = charPosi;
        Blank.Fill(characterSelect);

        var mapCharacter = Blank.Add<CharacterInMenuChecker>("CharacterInMenuChecker");
        mapCharacter.Avater = characters;
        mapCharacter.PositionToSpown = mapSpawn;
        mapCharacter.posi = mapPosi;

        var shop = Blank.Add<Shop>("Shop");
        shop.shopPricing_Plane = Hidden("shopPricing_Plane", shopPlane.transform);
        shop.noNetwork_Plane = Hidden("noNetwork_Plane", shopPlane.transform);
        shop.NetworknotStable_Plane = Hidden("NetworknotStable_Plane", shopPlane.transform);
        Blank.Fill(shop);

        Blank.Fill(Blank.Add<settings>("settings"));

        // Each of Star_Rating's 20 arrays is named after its level number.
        var rating = Blank.Add<Star_Rating>("Star_Rating");
        foreach (var f in typeof(Star_Rating).GetFields())
            f.SetValue(rating, stars[int.Parse(Regex.Match(f.Name, @"\d+").Value) - 1]);
    }
}
