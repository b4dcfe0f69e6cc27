// The host's scene list: b_Menu at build index 1 and Level_1..Level_20 at 2..21, each built in code
// when it is loaded. Every scene starts with the objects that the game keeps across loads (ads,
// store, music), so that any scene can be the first one loaded.
using UnityEngine;

public static partial class Scenes
{
    public static void Register()
    {
        Host.RegisterScene("b_Menu", 1, BuildMenu);
        for (int n = 1; n <= 20; n++)
        {
            int level = n;
            Host.RegisterScene("Level_" + n, n + 1, () => BuildLevel(level));
        }
    }

    /// <summary>The ads, store and music managers, each on its own root; the copies in a later scene
    /// remove themselves, as the kept ones already run.</summary>
    static void KeptManagers()
    {
        Blank.Add<AdmobInst>("AdmobInst");
        Blank.Add<BannerADs>("BannerADs");
        Blank.Add<MyAdsScript>("MyAdsScript");
        Blank.Add<IAP_Bulb>("IAP_Bulb");
        var music = Blank.Add<music_Manager>("music_Manager");
        music.sound = Blank.Many<AudioClip>(16, "sound");
        Blank.Fill(music);
    }

    /// <summary>An object that starts inactive (a panel shown later).</summary>
    static GameObject Hidden(string name, Transform parent, float x = 0, float y = 0)
    {
        GameObject go = Blank.Make(name, "Untagged", parent, x, y);
        go.SetActive(false);
        return go;
    }
}
