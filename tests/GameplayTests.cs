/*
 * Checks the gameplay scripts frame by frame: each test builds inactive objects, wires them into a
 * script's public fields, runs some seconds of frames, then asserts what got switched on, what the
 * clock shows or how fast a body moves. Time's clocks are never reset between tests, but coroutine
 * waits and physics steps are measured from the current time, so only the relative timing matters.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Runs the game's scripts in scenes built as the editor would wire them. The engine's state is
/// static, so the tests share one class and each starts with a fresh scene.
/// </summary>
public class GameplayTests
{
    /// <summary>
    /// 0.125 is exact in binary, so frame sums have no rounding and Run(10.5f) is exactly 84
    /// frames.
    /// </summary>
    const float FrameLength = 0.125f;

    public GameplayTests()
    {
        Application.LoadLevel("Test");
    }

    static void Run(float seconds, float frameLength = FrameLength)
    {
        // Runs whole frames until the time reaches the request, so an uneven request is rounded up
        // to the next frame; with 0.01 the float sum may round, giving a frame more or less.
        for (float t = 0; t < seconds; t += frameLength)
            Time.Frame(frameLength);
    }

    static GameObject[] Inactive(int count)
    {
        var objects = Enumerable.Range(0, count).Select(n => new GameObject("Object " + n)).ToArray();
        foreach (var o in objects)
            o.SetActive(false);
        return objects;
    }

    static int[] SwitchedOn(GameObject[] objects) =>
        Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();

    [Fact]
    public void SplashShowsFadeImageThenLoadsMainMenu()
    {
        var fadeImage = Inactive(1)[0];
        var splash = new GameObject("Splash").AddComponent<SplashManager>();
        splash.FadeInImage = fadeImage;

        // The four runs end at DelayTime minus and plus a quarter second, then twice DelayTime
        // minus and plus a quarter. So the image comes on near DelayTime and the main menu loads
        // near twice DelayTime.
        Run(splash.DelayTime - 0.25f);
        Assert.False(fadeImage.activeSelf);
        Run(0.5f);
        Assert.True(fadeImage.activeSelf);
        Run(splash.DelayTime - 0.5f);
        Assert.Equal("Test", Application.loadedLevelName);
        Run(0.5f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LevelClockCountsDownThenShowsTimesUpAndLevelFailed()
    {
        var panels = Inactive(2);
        new GameObject("PopUps").AddComponent<PopUps>().TimesUpPopUp = panels[0];
        new GameObject("UIHelper").AddComponent<UIHelper>().LevelFailPanel = panels[1];
        var text = new GameObject("Timer").AddComponent<Text>();
        new GameObject("CountDown").AddComponent<CountDown>().textObj = text;
        Constants.LevelNumber = 8;

        // After 10.5 s of level 8, the clock reads 02:24, that is 144 seconds shown as minutes and
        // seconds.
        Run(10.5f);
        Assert.Equal("02:24", text.text);
        // Run totals: 153.5 s with the pop-up still closed, 154.25 s with it open, then 157.75 s
        // and 158.25 s around the level-failed screen's delayed appearance.
        Run(143f);
        Assert.False(panels[0].activeSelf);
        Run(0.75f);
        Assert.True(panels[0].activeSelf);
        Assert.False(panels[1].activeSelf);
        Run(3.5f);
        Assert.False(panels[1].activeSelf);
        Run(0.5f);
        Assert.True(panels[1].activeSelf);
    }

    [Theory]
    [InlineData(3, 180)]
    [InlineData(11, 140)]
    public void LevelTimeFollowsLevelNumber(int level, float limit)
    {
        var countDown = new GameObject("CountDown").AddComponent<CountDown>();
        Constants.LevelNumber = level;
        // Called directly, with no frames run, so only the limit it sets is checked.
        countDown.LevelTime();
        Assert.Equal(limit, countDown.timer);
    }

    [Theory]
    [InlineData(4, 3)]
    [InlineData(0, 0)]
    public void SelectedLevelIsSwitchedOn(int level, int index)
    {
        var levels = Inactive(10);
        new GameObject("SelectedLevelOn").AddComponent<SelectedLevelOn>().Levels = levels;
        Constants.LevelNumber = level;
        // One frame lets the script's Start or Update run; level 4 gives index 3, level 0 gives
        // index 0.
        Run(FrameLength);
        Assert.Equal(new[] { index }, SwitchedOn(levels));
    }

    [Theory]
    [InlineData(2, 2)]
    [InlineData(6, 7)]
    [InlineData(9, 0)]
    public void SelectedVehicleIsSwitchedOn(int vehicle, int index)
    {
        var vehicles = Inactive(9);
        new GameObject("SelectedVehicleOn").AddComponent<SelectedVehicleOn>().Vehicles = vehicles;
        Constants.VehicleNumber = vehicle;
        // Vehicle numbers do not map to indexes one for one: 6 gives 7 and 9 gives 0.
        Run(FrameLength);
        Assert.Equal(new[] { index }, SwitchedOn(vehicles));
    }

    [Theory]
    [InlineData(FrameLength)]
    [InlineData(0.01f)]
    public void ForceForwardSpeedsUpAlongTransformForwardAtAnyFrameRate(float frameLength)
    {
        var car = new GameObject("Car");
        car.transform.forward = new Vector3(1, 0, 0);
        var body = car.AddComponent<Rigidbody>();
        var push = car.AddComponent<ForceForward>();

        // Physics steps follow fixedDeltaTime rather than the frame length, so both frame lengths
        // give the same speed gain within the 0.5 tolerance.
        Run(1f, frameLength);
        float speed = body.velocity.x;
        Run(1f, frameLength);
        Assert.Equal(push.thrust, speed, 0.5f);
        Assert.Equal(2 * push.thrust, body.velocity.x, 0.5f);
        // Forward points along x, so no force reaches z.
        Assert.Equal(0f, body.velocity.z);
    }

    [Fact]
    public void LinksOpenStorePages()
    {
        GameUtilities.rateUsLink();
        Assert.Equal("https://play.google.com/store/apps/details?id=com.eg.recklesscar.rollingball.carcrash&hl=en", Application.lastOpenedURL);
        GameUtilities.moreAppsLink();
        Assert.Equal("https://play.google.com/store/apps/developer?id=Sample+Studio", Application.lastOpenedURL);
    }
}
