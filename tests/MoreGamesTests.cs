/*
 * Drives MoreGames through the stubs with xUnit, which builds a new instance of this class for
 * each test, so the constructor resets the static instance and clock and gives every test an empty
 * console. The plugin stub prints each call, so Asked counts calls by their text. Each test that
 * wakes a component ends with its OnDestroy, which keeps its handlers off the static Chartboost
 * events that the next test raises.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the tests share static state and the console
public class MoreGamesTests {

    StringWriter console = new StringWriter ();

    public MoreGamesTests () { MoreGames.instance = null; Time.time = 0; Console.SetOut (this.console); }

    static MoreGames Wake () { MoreGames games = new GameObject ().AddComponent<MoreGames> (); games.Awake (); return games; }

    /// <summary>
    /// Splitting on the name gives one piece more than there are matches: two showMoreApps lines
    /// give three pieces, so the count is 2.
    /// </summary>
    int Asked (string call) { return this.console.ToString ().Split (call).Length - 1; }

    [Fact]
    public void FirstStaysAcrossScenesSubscribedUntilItsOwnOnDestroy () {
        MoreGames games = Wake (), copy = Wake ();
        Assert.True (MoreGames.instance == games && games.gameObject.keptAcrossScenes && copy.gameObject.destroyed);
        copy.OnDestroy ();
        // Update is turned off first so that the event turning it back on can be seen.
        games.enabled = false;
        ChartboostAndroidManager.raiseFinishMoreApps ("closed");
        Assert.True (games.enabled);
        games.OnDestroy ();
        games.enabled = false;
        ChartboostAndroidManager.raiseFinishMoreApps ("closed");
        ChartboostAndroidManager.raiseFailToCacheMoreApps ();
        Assert.False (games.enabled);
    }

    [Fact]
    public void StartCachesOnceForTheInstanceOnly () {
        MoreGames games = Wake (), copy = Wake ();
        copy.Start ();
        games.Start ();
        Assert.Equal (1, Asked ("cacheMoreApps"));
        Assert.False (games.enabled);
        games.OnDestroy ();
    }

    [Theory]
    [InlineData (false, 1)]
    [InlineData (true, 5)]
    public void EventCachesAgainOnceItsDelayHasPassed (bool failed, float delay) {
        MoreGames games = Wake ();
        games.enabled = false;
        if (failed) ChartboostAndroidManager.raiseFailToCacheMoreApps ();
        else ChartboostAndroidManager.raiseFinishMoreApps ("closed");
        Assert.True (games.enabled);
        Time.time = delay;
        games.Update ();
        Time.time += 0.5f;
        games.Update ();
        Assert.Equal (1, Asked ("cacheMoreApps"));
        games.OnDestroy ();
    }

    [Fact]
    public void ShowHideLaunchAndButtonActOnTheInstanceOnly () {
        MoreGamesLauncher button = new GameObject ().AddComponent<MoreGamesLauncher> ();
        MoreGames.Hide ();
        MoreGames.Launch ();
        // With no instance, Hide and Launch return without throwing, yet the button throws.
        Assert.Throws<NullReferenceException> (() => button.ShowMoreGames ());
        MoreGames games = Wake ();
        MoreGames.Hide ();
        Assert.False (games.gameObject.activeSelf);
        MoreGames.Show ();
        MoreGames.Launch ();
        button.ShowMoreGames ();
        Assert.True (games.gameObject.activeSelf);
        Assert.Equal (2, Asked ("showMoreApps"));
        games.OnDestroy ();
    }
}
