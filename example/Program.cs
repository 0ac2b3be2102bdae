// Plays the engine's part: lays out each scene, then runs a frame for each line typed and prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Printed as the header of every screen.
string scene = "";
// LoadScene(int) indexes this array, so index 0, the splash, opens first.
SceneManager.scenes = new[] { "Splash", "MainMenu", SceneName.BikeRace.ToString() };
SceneManager.build = name =>
{
    scene = name;
    // When a SoundManager is kept from an earlier scene, the singleton's Awake destroys this new
    // copy.
    var sound = new GameObject("SoundManager");
    sound.AddComponent<AudioSource>();
    sound.AddComponent<MySoundManager>();
    sound.AddComponent<DontDestoryObject>();
    if (name == "Splash")
    {
        var splash = new GameObject("Splash").AddComponent<SplashScript>();
        splash.gameObject.AddComponent<LockInApps>();
        splash.loadingBar = new GameObject("LoadingBar").AddComponent<Image>();
        splash.loadingPercentage = new GameObject("LoadingPercentage").AddComponent<Text>();
    }
    else if (name == "MainMenu")
    {
        new GameObject("SoundBtn").AddComponent<Image>();
        var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        // Inactive, so Find skips them and they get no messages until shown.
        menu.Loading = Inactive("Loading");
        menu.ExitDialog = Inactive("ExitDialog");
    }
    else
    {
        var road = new GameObject("Road");
        road.AddComponent<Renderer>();
        road.AddComponent<ScrollUV>();
        var player = new GameObject("Player");
        player.AddComponent<AudioSource>();
        player.AddComponent<PlaySound>();
        player.AddComponent<ColliderEnabler>().collidersToEnable = new GameObject("Colliders");
        new GameObject("RateUs").AddComponent<RateUsScript>().rateUsDialog = new GameObject("RateUsDialog");
    }
};
SceneManager.LoadScene(0);
// The first, empty pass prints the splash screen before any input; the loop ends at end of input
// or once the game quits.
for (var line = ""; line != null && !Application.isQuitting; line = Console.ReadLine())
{
    var words = line.Split(' ');
    if (line == "Escape") Input.keyDown = KeyCode.Escape;
    else if (float.TryParse(line, out var seconds)) for (var i = Math.Round(seconds * 10); i > 0; i--) Engine.Step(0.1f);
    else if (line != "") foreach (var g in GameObject.all.ToList()) g.SendMessage(words[0], words.Length > 1 ? words[1] : null);
    Engine.Step(0.1f);
    Console.WriteLine("== " + scene);
    foreach (var g in GameObject.all) Console.WriteLine("   " + g);
}

GameObject Inactive(string name)
{
    var g = new GameObject(name);
    g.SetActive(false);
    return g;
}
