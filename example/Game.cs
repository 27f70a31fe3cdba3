/*
 * The start: does the engine's part for the first scenes and no more. It builds the persistent
 * ADManager object as the SDK's prefab has it and the loading scene, runs frames until MainMenu
 * loads, builds the menu, clicks Play, and ends when SelectionScene loads. Its output is the game's
 * own log.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public const float Step = 1f / 60;

    public static void Main()
    {
        Engine.Reset();
        BuildADManager();
        BuildLoading();
        SceneManager.sceneLoaded += scene =>
        {
            if (scene.name == "MainMenu")
            {
                BuildMenu().SendMessage("ClickButtoPlay");
            }
        };
        for (int frame = 0; frame < 36000 && SceneManager.GetActiveScene().name != "SelectionScene"; frame++)
        {
            Engine.Frame(Step);
        }
    }

    /// <summary>The persistent ADManager object, built inactive and then switched on, as a prefab loads.</summary>
    public static ADManager BuildADManager()
    {
        GameObject root = new GameObject("ADManager");
        root.SetActive(false);
        Transform canvas = Child(root.transform, "Canvas");
        Child(canvas, "Image");
        Transform test = Child(canvas, "ADTest");
        Child(test, "InsertTest");
        GameObject banner = new GameObject("bannerTest", typeof(RectTransform));
        banner.GetComponent<RectTransform>().rect = new Rect(0, 0, 720, 100);
        banner.transform.SetParent(test);
        Child(test, "videoTest");
        Child(test, "gameCenterDialog");
        ADManager manager = root.AddComponent<ADManager>();
        manager.Locale_area = ADManager.gnhw.CN;
        root.SetActive(true);
        return manager;
    }

    public static BTCMLoading BuildLoading()
    {
        new GameObject("Main Camera", typeof(Camera));
        BTCMLoading loading = new GameObject("Loading").AddComponent<BTCMLoading>();
        loading.slider = new GameObject("Slider", typeof(Slider)).GetComponent<Slider>();
        return loading;
    }

    public static GameObject BuildMenu()
    {
        new GameObject("Main Camera", typeof(Camera));
        foreach (string panel in new[] { "RateUsPanel", "Yes", "PrivacyPanel", "ExitPanel" })
        {
            new GameObject(panel).transform.localScale = Vector3.zero;
        }
        GameObject menu = new GameObject("MainMenu");
        menu.AddComponent<MainMenu>().SoundsArray = Array.ConvertAll(new int[5], i => new GameObject("Sound", typeof(AudioSource)).GetComponent<AudioSource>());
        return menu;
    }

    static Transform Child(Transform parent, string name)
    {
        Transform child = new GameObject(name).transform;
        child.SetParent(parent);
        return child;
    }
}
