// The level scenes Level_1..Level_20, built in code when loaded: the level's managers and HUD, the
// camera rig, the chosen character (ten prefabs in the menu's order) and a world laid out along x.
// Walking right from the spawn checkpoint (x 0) the player meets the bulbs, a checkpoint, the key(s),
// the gate(s) and the exit door. Behind the spawn (x < 0), each apart from the others, lie the health
// pickup, the thorn, the camera zone, the chapter's enemy, the traps, the hint zones and the level's
// extras; `touch NAME` reaches any of them.
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;

public static partial class Scenes
{
    static void BuildLevel(int n)
    {
        KeptManagers();
        int chapter = (n - 1) / 5;   // 0 Donjon (Clown), 1 Castle Walls (Grout), 2 Green Pasture (Vegeboy), 3 Rocky Ends (Zombie)

        // HUD: the bulb count that the director, the enemies and LeveL_Manager share, and the panels
        // the managers show and hide
        Transform hud = Blank.Make("HUD").transform;
        GameObject controlUp = Blank.Make("GameControlUp", "Untagged", hud);
        GameObject controlDown = Blank.Make("GameControlDown", "Untagged", hud);
        Blank.Make("BulbIcon", "bulb_MoveOut", controlUp.transform, 0, 20);
        var bulbText = Blank.Make("BulbText", "GamePointText", controlUp.transform).AddComponent<Text>();
        bulbText.text = "0";
        GameObject timer = Hidden("GameTimer", hud);
        GameObject passMenu = Hidden("Level_Pass_Menu", hud);
        GameObject passPlane = Hidden("Level_Pass_Plane", passMenu.transform);
        GameObject overMenu = Hidden("gameOver_Menu", hud);
        GameObject restartPlane = Hidden("restart_Plane", overMenu.transform);
        GameObject objective = Blank.Make("Objectivte_Panel", "Untagged", hud);
        GameObject bodyPanel = Blank.Make("body_Panel", "Untagged", objective.transform, -2000);

        // Camera rig: the main camera follows the player; vCam2 outranks vCam1 inside the Cam_Select zone
        var cameraController = Blank.Make("Main Camera", "MainCamera").AddComponent<CameraController>();
        cameraController.transform.position = new Vector3(0, 0.9f, -18);
        cameraController.xMin = -1000; cameraController.xMax = 1000;
        cameraController.yMin = -100; cameraController.yMax = 100;

        // Level managers, each on its own always-active root
        var lm = Blank.Add<LeveL_Manager>("LeveL_Manager");
        lm.vCam1 = Blank.Add<CinemachineVirtualCamera>("vCam1");
        lm.vCam2 = Blank.Add<CinemachineVirtualCamera>("vCam2");
        lm.GameBulbText = bulbText;
        lm.GameTimer = lm.TimerImage = timer;
        lm.GameMin = Blank.Add<Text>("GameMin", timer.transform);
        lm.GameControlUp = controlUp;
        lm.GameControlDown = controlDown;
        lm.KeyCountText = Blank.Add<Text>("KeyCountText", controlUp.transform);
        lm.Objectivte_Panel = objective;
        lm.body_Panel = bodyPanel;
        lm.objectivePosition = new[] { Blank.Make("ObjectiveIn", "Untagged", hud).transform, Blank.Make("ObjectiveOut", "Untagged", hud, 2000).transform };
        lm.objectiveBtn = Hidden("objectiveBtn", bodyPanel.transform);
        lm.enemyImage = new Image[2];
        lm.enemySpriteImage = new Sprite[4];
        lm.Level_Pass_Menu = passMenu;
        lm.Level_Pass_Plane = passPlane;
        passPlane.AddComponent<Animator>();
        lm.StarImage = Blank.Many<Image>(3, "StarImage", passPlane.transform);
        foreach (Image star in lm.StarImage) star.enabled = false;
        lm.EmptyStarImage = Blank.Many<Image>(3, "EmptyStarImage", passPlane.transform);
        lm.DoubleBulbBtn = Blank.Add<Button>("DoubleBulbBtn", passPlane.transform);
        lm.restart_home_Nextlv = new[] { Blank.Make("RestartBtn", "Untagged", passPlane.transform), Blank.Make("HomeBtn", "Untagged", passPlane.transform), Blank.Make("NextBtn", "Untagged", passPlane.transform) };
        lm.gameOver_Menu = overMenu;
        lm.gameOver_Plane = Hidden("gameOver_Plane", overMenu.transform);
        lm.gameOver_Plane.AddComponent<Animator>();
        lm.restart_Plane = restartPlane;
        lm.watchVideoBtn = Blank.Add<Button>("WatchVideoBtn", restartPlane.transform);
        lm.waitingText = Blank.Add<Text>("waitingText", overMenu.transform);
        lm.waitingText.enabled = false;
        lm.Quit_Plane = Hidden("Quit_Plane", hud);
        lm.noNetwork_Plane = Hidden("noNetwork_Plane", hud);
        lm.LoadingImage = Blank.Make("LoadingImage", "Untagged", hud);
        lm.LoadingImage.AddComponent<Animator>();
        lm.loadingImageHolder = Blank.Add<Image>("loadingImageHolder", lm.LoadingImage.transform);
        lm.loadingSprites = new Sprite[3];
        lm.Dust = new ParticleSystem[3];
        Blank.Fill(lm);

        var gameCon = Blank.Add<Game_CON>("Game_CON");
        gameCon.pause_Plane = Hidden("pause_Plane", hud);
        gameCon.quit_Plane = lm.Quit_Plane;

        var director = (MonoBehaviour)Blank.Make("Lv" + n + "_Director").AddComponent(typeof(Lv1_Director).Assembly.GetType("Lv" + n + "_Director"));
        var allCharacter = Blank.Add<AllCharacter>("AllCharacter");
        var health = Blank.Add<public_Health>("public_Health");
        health.health_Bulb_Image = new GameObject[5];
        Blank.Fill(health);

        // Prefabs the director, the question box and the characters spawn
        var bulb = Trigger<Bulb>("Bulb", 0, "Bulb", 0, 1, 1).gameObject;
        GameObject lightStand = Blank.Make("LightStand");
        lightStand.AddComponent<Light>();
        Blank.Add<ParticleSystem>("Flame", lightStand.transform);
        GameObject tnt = TntPrefab();
        var healthBonus = HealthPickup("HealthBonus", 0, 0).gameObject;
        var bullet = Trigger<Projectile>("bullet", 0, "Untagged", 0, 0.6f, 0.4f).gameObject;
        var dart = Trigger<Projectile>("ninja_dart", 0, "Untagged", 0, 0.6f, 0.4f).gameObject;
        var flash = Blank.Add<ParticleSystem>("BulletEffect");
        foreach (GameObject prefab in new[] { bulb, lightStand, tnt, healthBonus, bullet, dart, flash.gameObject }) Host.Prefab(prefab);
        foreach (var (field, value) in new (string, Object)[] { ("bulbText", bulbText), ("bulbObject", bulb), ("Light_Stand", lightStand), ("TNTObject", tnt) })
            Set(director, field, value);

        // Ground under the whole level, top at y 0
        Box(Blank.Make("Ground", "Level", null, -60, -0.5f), 400, 1, 0, false);

        // The way to the exit: spawn checkpoint, bulbs, a checkpoint, key(s), gate(s), exit door
        Check_point spawn = Checkpoint("Checkpoint_0", 0);
        allCharacter.SpawnPoint = spawn.spawnPoint;
        for (int i = 0; i < 5; i++) Blank.Make("BulbPosition_" + (i + 1), "BulbPosition", null, 5 + 2 * i, 1);
        for (int i = 0; i < 4; i++) Blank.Make("Light_Point_" + (i + 1), "Light_Point", null, 3 + 15 * i, 5);
        Checkpoint("Checkpoint_1", 20);
        // keys and gates the director's gate check reads: 1-5 silver, 6-9 both with a gate each,
        // 10 and 16-20 gold, 11-15 both with one double gate
        bool silver = chapter != 3 && n != 10, gold = chapter != 0;
        if (silver) Trigger<SilverKey>("SilverKey", 25, "Untagged", 1, 1, 1);
        if (gold) Trigger<GoldKey>("GoldKey", 30, "Untagged", 1, 1, 1);
        if (chapter == 1 && n != 10)
        {
            Trigger<Gate_SilverKey>("SilverGate", 35).gameObject.AddComponent<Animator>();
            Trigger<Gate_GoldKey>("GoldGate", 40).gameObject.AddComponent<Animator>();
        }
        else if (chapter == 2) Trigger<Gate>("Gate", 35).gameObject.AddComponent<Animator>();
        else if (silver) Trigger<Gate_SilverKey>("Gate", 35).gameObject.AddComponent<Animator>();
        else Trigger<Gate_GoldKey>("Gate", 35).gameObject.AddComponent<Animator>();
        Trigger<exit_door>("ExitDoor", 50, "ExitDoor");

        // Behind the spawn: pickup, hazards, camera zone, TNT spots, the chapter's enemy (shoot it from EnemyLookout)
        HealthPickup("Health", -6, 1);
        Trigger<Thorn>("Thorn", -12, "Thorn", 1, 1, 1).GetComponent<BoxCollider>().center = new Vector3(0, -0.5f, 0);
        Trigger<Cam_Select>("Cam_Select", -18, "Untagged", 1, 2, 2);
        for (int i = 0; i < 2; i++) Blank.Make("TNT_Position_" + (i + 1), "TNT_Position", null, -24 - 68 * i, 1);
        Enemy(chapter, -36);
        if (chapter > 0) Blank.Make("EnemyMarker", "Enemy", null, -36, 1);   // LeveL_Manager.Awake looks for an Enemy tag
        Blank.Make("EnemyLookout", "Untagged", null, -47, 1);

        // Fire trap (made before its fire so that its Start stops the fire first), question box, moving blocks, door
        var trap = Trigger<start_Fire>("FireTrap", -54);
        FireZone fire = Fire("FireZone", -60);
        trap.fire1 = new[] { fire };
        trap.ps = new[] { fire.fire };
        var box = Trigger<Question_Box>("QuestionBox", -68);
        box.box_Cover = Blank.Make("BoxCover", "Untagged", box.transform, -68, 1.5f);
        box.box_Cover.AddComponent<Animator>();
        box.spownPoint = Blank.Make("BoxSpawn", "Untagged", box.transform, -68, 3).transform;
        box.Items = new[] { healthBonus, healthBonus };
        Blank.Fill(box);
        var blocks = Trigger<MoveBlocks>("MoveBlocks", -76);
        blocks.go1 = Hidden("BlockBridge", blocks.transform);
        Blank.Fill(blocks);
        Blank.Fill(Trigger<OpenDoor>("OpenDoor", -84));

        // Hints: First_Censor and Second_Censor show a panel; Cam1 (on the player) pans the camera
        // when the player enters a Censor_1..3 zone
        var firstCensor = Trigger<First_Censor>("First_Censor", -100);
        firstCensor.Cam1 = Hidden("HintCam", firstCensor.transform);
        firstCensor.instruction_1 = Hidden("Instruction_1", hud);
        Trigger<Second_Censor>("Second_Censor", -108).instruction_2 = Hidden("Instruction_2", hud);
        var censors = new GameObject[3];
        var hints = new GameObject[3];
        var views = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            censors[i] = Box(Blank.Make("Censor_" + (i + 1), "Censor_" + (i + 1), null, -116 - 8 * i, 1)).gameObject;
            hints[i] = Hidden("CamHint_" + (i + 1), hud);
            views[i] = Blank.Make("HintView_" + (i + 1)).transform;
            views[i].position = new Vector3(-110 - 8 * i, 3, -18);   // where the camera looks at the hint
        }
        Transform camReturn = Blank.Make("CamReturn").transform;

        // Level 19: a fire trap that lights two fires and then brings out two TNTs; level 20: the bridge
        if (n == 19)
        {
            var l19 = Trigger<forLeve19>("forLeve19", -140);
            var fires = new[] { Fire("L19_FireZone_1", -148), Fire("L19_FireZone_2", -156) };
            l19.fire1 = fires;
            l19.ps = new[] { fires[0].fire, fires[1].fire };
            l19.TNT_ = new GameObject[2];
            for (int i = 0; i < 2; i++)
            {
                l19.TNT_[i] = GameObject.Instantiate(tnt, new Vector3(-164 - 8 * i, 1, 0), Quaternion.identity);
                l19.TNT_[i].name = "L19_TNT_" + (i + 1);
                l19.TNT_[i].SetActive(false);
            }
            l19.time_TNT = 1;
            l19.time_fire = 0.5f;
        }
        if (n == 20) Trigger<lv20_censor>("lv20_censor", -140).brige = Blank.Add<Animator>("Bridge");

        // The ten characters in the menu's order (slot k = curentCharacher k)
        System.Type[] classes = { typeof(Smile), typeof(Sad), typeof(Mustash), typeof(Raybarn), typeof(CowBoy), typeof(Dodie), typeof(Robot), typeof(Alien), typeof(Vampire), typeof(Ninja) };
        string[] names = { "smile", "femalesmilly", "mustash", "raybarn", "cowboy", "dodie", "robot", "alien", "vampire", "ninja" };
        LoadCharacter[] slots = { allCharacter.Avater_1, allCharacter.Avater_2, allCharacter.Avater_3, allCharacter.Avater_4, allCharacter.Avater_5, allCharacter.Avater_6, allCharacter.Avater_7, allCharacter.Avater_8, allCharacter.Avater_9, allCharacter.Avater_10 };
        for (int i = 0; i < 10; i++)
        {
            GameObject player = Character(names[i], classes[i], bullet, dart, flash);
            var cam1 = player.AddComponent<Cam1>();
            cam1.Main_Cam = cameraController.gameObject;
            cam1.GameControl = controlDown;
            cam1.Censor = censors;
            cam1.instruction = hints;
            cam1.Cam_Pos = camReturn;
            cam1.new_Position_1 = views[0];
            cam1.new_Position_2 = views[1];
            cam1.new_Position_3 = views[2];
            slots[i].avater = Host.Prefab(player);
        }
        allCharacter.Avater_Profile_Pic = new Sprite[10];
        Blank.Fill(allCharacter);
    }

    /// <summary>A level character: its class, the name Character_ParentScript compares, tag PlayerR,
    /// a CharacterController, an Animator, a skinned model, the feet that stomp enemies and the point
    /// where landing dust plays; shooters get a throw point ahead of them and a shoot button.</summary>
    static GameObject Character(string name, System.Type cls, GameObject bullet, GameObject dart, ParticleSystem flash)
    {
        GameObject p = Blank.Make(name, "PlayerR");
        p.AddComponent<CharacterController>();
        p.AddComponent<Animator>();
        var script = (Character_ParentScript)p.AddComponent(cls);
        Blank.Add<SkinnedMeshRenderer>("Body", p.transform);
        Box(Blank.Make("Feet", "feet", p.transform, 0, -0.9f), 0.6f, 0.2f);
        Blank.Make("Ground_Dust", "Ground_Dust", p.transform, 0, -1);
        if (script is Ninja) p.AddComponent<BoxCollider>().enabled = false;   // fetched by Ninja, unused; enabled it would double every trigger
        if (script is CowBoy || script is Alien || script is Ninja)
        {
            GameObject canvas = Blank.Make("ShootCanvas", "Untagged", p.transform);
            Set(script, "canvasbtn", canvas);
            Set(script, "shootBtn", Blank.Add<Button>("ShootButton", canvas.transform));
            Set(script, "PositionOfthrowObject", Blank.Make("ThrowPoint", "Untagged", p.transform, 1.2f, 0.6f).transform);
            Set(script, "throwObject", script is Ninja ? dart : bullet);
            Set(script, "BulletEffect", flash);
        }
        Blank.Fill(script);
        return p;
    }

    /// <summary>The chapter's enemy, named and tagged as the scripts look it up. Its pivot stands at
    /// y 1.5: the stomp box on the root (y 0.5..2.7) takes the feet of a player who lands on it from
    /// above (or is touched onto it) but not of one walking on the ground (feet y 0..0.2); the low
    /// body box on its left (y 0..0.8) hurts the player, and a shot (y 1.4..1.8) flies over it. Also
    /// the popup that rises when it dies and the two patrol ends First_Position and Second_Position,
    /// at the pivot's height since the enemy walks to their positions.</summary>
    static void Enemy(int chapter, float x)
    {
        var (cls, name, tag, canvas, up, first, second, hit) = chapter switch
        {
            0 => (typeof(Clown), "clown", "Enemy", "Canvas_5", "moveUp5", "first_Position", "second_Position", "hitPlayer"),
            1 => (typeof(Grout), "grout", "G_Enemy", "Canvas_10", "moveUp10", "FirstPos", "SecondPos", "PlayerHit"),
            2 => (typeof(Vegeboy), "vegeboy", "V_Enemy", "Canvas_15", "moveUp15", "FirstPos", "SecondPos", "PlayerHit"),
            _ => (typeof(Zombie), "zombie", "Z_Enemy", "Canvas_20", "moveUp20", "FirstPos", "SecondPos", "PlayerHit"),
        };
        GameObject root = Blank.Make(name, tag, null, x, 1.5f);
        Box(root, 1, 2.2f, 0.1f);
        root.AddComponent<Animator>();
        if (chapter == 0) root.AddComponent<Rigidbody>();
        var enemy = (MonoBehaviour)root.AddComponent(cls);
        if (enemy is Clown clown) clown.speed = 3;
        Blank.Add<SkinnedMeshRenderer>("Model", root.transform);
        Set(enemy, hit, Box(Blank.Make("EnemyBody", "Enemy_Body", root.transform, x - 1.5f, 1.5f), 1, 0.8f, -1.1f));
        Set(enemy, canvas, Hidden("Popup", root.transform, x, 2.5f));
        Set(enemy, up, Blank.Make("PopupTop", "Untagged", root.transform, x, 5).transform);
        Set(enemy, first, Box(Blank.Make("First_Position", "Untagged", null, x - 3, 1.5f), 1, 1, -1).transform);
        Set(enemy, second, Box(Blank.Make("Second_Position", "Untagged", null, x + 3, 1.5f), 1, 1, -1).transform);
        Set(enemy, "JumpOff", Blank.Make("JumpOff", "Untagged", null, x + 4, 10).transform);
        Blank.Fill(enemy);
    }

    /// <summary>A checkpoint trigger whose spawn point is where it stands.</summary>
    static Check_point Checkpoint(string name, float x)
    {
        var checkpoint = Trigger<Check_point>(name, x);
        checkpoint.spawnPoint = Blank.Make("Spawn", "Untagged", checkpoint.transform, x, 1).transform;
        return Blank.Fill(checkpoint);
    }

    /// <summary>A health pickup that removes itself once taken.</summary>
    static Health HealthPickup(string name, float x, float y)
    {
        var health = Trigger<Health>(name, x, "Untagged", y, 1, 1);
        health.health_container = health.gameObject;
        return Blank.Fill(health);
    }

    /// <summary>A fire zone whose burning part (Fire, hidden until the zone's cycle starts) hurts the player.</summary>
    static FireZone Fire(string name, float x)
    {
        var zone = Blank.Make(name, "Untagged", null, x, 1).AddComponent<FireZone>();
        GameObject burning = Hidden("Fire", zone.transform, x, 1);
        Box(burning);
        burning.AddComponent<Fire>();
        burning.AddComponent<Rigidbody>();
        zone.onCol = burning;
        zone.delayTime = 2;
        return Blank.Fill(zone);
    }

    /// <summary>The TNT prefab: a box that explodes after the player touches it (or a shot or a
    /// neighbour's blast hits it); its blast, _tnt_Effect, hurts the player.</summary>
    static GameObject TntPrefab()
    {
        var tnt = Trigger<TNT>("TNT", 0, "Untagged", 0, 1, 1);
        tnt.gameObject.AddComponent<Animator>();
        tnt.gameObject.AddComponent<MeshRenderer>();
        tnt.gameObject.AddComponent<Rigidbody>();
        tnt.ligth = Blank.Add<Light>("Light", tnt.transform);
        tnt.tntEffect_ = Hidden("_tnt_Effect", tnt.transform);
        tnt.tntEffect_.tag = "TNT";
        Box(tnt.tntEffect_, 3, 3);
        return Blank.Fill(tnt).gameObject;
    }

    /// <summary>An object with a trigger box (w × h, centred on it) and the script T.</summary>
    static T Trigger<T>(string name, float x, string tag = "Untagged", float y = 1, float w = 1, float h = 2) where T : Component
    {
        GameObject go = Blank.Make(name, tag, null, x, y);
        Box(go, w, h);
        return go.AddComponent<T>();
    }

    static BoxCollider Box(GameObject go, float w = 1, float h = 2, float centerY = 0, bool trigger = true)
    {
        var box = go.AddComponent<BoxCollider>();
        box.isTrigger = trigger;
        box.size = new Vector3(w, h, 1);
        box.center = new Vector3(0, centerY, 0);
        return box;
    }

    /// <summary>Sets the public field of that name, for the fields that differ in name between classes.</summary>
    static void Set(Component c, string field, object value) => c.GetType().GetField(field)?.SetValue(c, value);
}
