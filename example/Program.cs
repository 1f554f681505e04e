// Plays the host's part, as the editor's scenes would: builds the splash and gameplay scenes' objects,
// wires their public fields and runs their frames. Usage: dotnet run --project example -- LEVEL VEHICLE
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Equals Time.fixedDeltaTime, and both clocks add the same value, so each frame runs exactly one
// physics step.
const float FrameLength = 0.02f;
float clock = 0;

// Clears any objects and coroutines, so everything created next belongs to the splash scene.
Application.LoadLevel("Splash");
var fadeImage = Off("FadeInImage");
new GameObject("SplashManager").AddComponent<SplashManager>().FadeInImage = fadeImage;
// Ends once SplashManager loads another scene; that load also drops the fade image and manager.
while (Application.loadedLevelName == "Splash")
{
    bool wasOn = fadeImage.activeSelf;
    Run();
    // Prints only on the frame the image turns on, not on every frame it stays on.
    if (fadeImage.activeSelf && !wasOn)
        Console.WriteLine($"{clock:0.00} s: fade image on");
}

// The level and vehicle menus set these before the gameplay scene loads.
Constants.LevelNumber = int.Parse(args[0]);
// int.Parse throws if either argument is missing or not a number.
Constants.VehicleNumber = int.Parse(args[1]);
Application.LoadLevel("Gameplay");
// Names run from 1 to 10, but the array indexes run from 0 to 9.
var levels = Enumerable.Range(1, 10).Select(n => Off("Level " + n)).ToArray();
var vehicles = Enumerable.Range(0, 9).Select(n => Off("Vehicle " + n)).ToArray();
foreach (var vehicle in vehicles)
{
    // The body goes on first, so it already exists when AddComponent runs ForceForward's Awake.
    vehicle.AddComponent<Rigidbody>();
    vehicle.AddComponent<ForceForward>();
}
new GameObject("SelectedLevelOn").AddComponent<SelectedLevelOn>().Levels = levels;
new GameObject("SelectedVehicleOn").AddComponent<SelectedVehicleOn>().Vehicles = vehicles;
var timesUp = Off("TimesUpPopUp");
var levelFail = Off("LevelFailPanel");
new GameObject("PopUps").AddComponent<PopUps>().TimesUpPopUp = timesUp;
new GameObject("UIHelper").AddComponent<UIHelper>().LevelFailPanel = levelFail;
var timerText = new GameObject("TimerText").AddComponent<Text>();
new GameObject("CountDown").AddComponent<CountDown>().textObj = timerText;

// Restarts the printed times so gameplay is timed from zero.
clock = 0;
string shown = null;
while (!levelFail.activeSelf)
{
    bool wasOpen = timesUp.activeSelf;
    Run();
    if (timerText.text != shown)
        Console.WriteLine($"{clock:0.00} s: clock {shown = timerText.text}");
    if (timesUp.activeSelf && !wasOpen)
        Console.WriteLine($"{clock:0.00} s: times-up pop-up open");
}
Console.WriteLine($"{clock:0.00} s: level-failed screen on");
Console.WriteLine("Level on: " + string.Join(", ", levels.Where(l => l.activeSelf).Select(l => l.name)));
// Single throws unless exactly one vehicle is switched on.
var chosen = vehicles.Single(v => v.activeSelf);
Console.WriteLine($"Vehicle on: {chosen.name}, speed {chosen.GetComponent<Rigidbody>().velocity.magnitude:0.0}");

GameUtilities.rateUsLink();
GameUtilities.moreAppsLink();

void Run()
{
    Time.Frame(FrameLength);
    clock += FrameLength;
}

// Frame only starts and updates components on active objects, so scripts on these objects wait
// until something switches them on.
static GameObject Off(string name)
{
    var o = new GameObject(name);
    o.SetActive(false);
    return o;
}
