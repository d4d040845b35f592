/**
	
	The start: plays the engine and raises the plugin's callbacks.
	
**/

using UnityEngine;
using static System.Console;

public class Program {

    // Frames 0.25 s apart; Update is sent only while the component is enabled
    static void Frames (MoreGames games, float seconds) {
        // Time.time is the stub's settable clock, so the loop itself moves time on. Six seconds
        // give 24 frames, and 0.25 is exact in binary, so rounding never drops a frame.
        for (float end = Time.time + seconds; Time.time < end; Time.time += 0.25f) {
            if (!games.enabled) continue;
            games.Update ();
            if (!games.enabled) WriteLine ("  cached again at " + Time.time + " s, Update disabled");
        }
    }

    public static void Main () {
        // The second component stands for the copy a reloaded scene would bring. Awake is called
        // by hand because the stub's AddComponent does not run it.
        MoreGames games = new GameObject ().AddComponent<MoreGames> (), copy = new GameObject ().AddComponent<MoreGames> ();
        WriteLine ("Scene 1: Awake, Start");
        games.Awake ();
        games.Start ();
        copy.Awake ();
        // Destroy in the stub only sets a flag, so the copy's OnDestroy is sent here.
        copy.OnDestroy ();
        WriteLine ("Scene 2: a copy's Awake; kept: " + games.gameObject.keptAcrossScenes + ", copy destroyed: " + copy.gameObject.destroyed + "\nCache fails");
        ChartboostAndroidManager.raiseFailToCacheMoreApps ();
        // Six seconds outlast the 5 s wait that the tests expect after a failed cache.
        Frames (games, 6);
        MoreGames.Hide ();
        Write ("Hide, Show: active " + games.gameObject.activeSelf);
        MoreGames.Show ();
        WriteLine (", " + games.gameObject.activeSelf + "\nLaunch, then a button:");
        MoreGames.Launch ();
        new GameObject ().AddComponent<MoreGamesLauncher> ().ShowMoreGames ();
        WriteLine ("Page closes");
        ChartboostAndroidManager.raiseFinishMoreApps ("closed");
        // Two seconds outlast the 1 s wait after the page closes.
        Frames (games, 2);
        games.OnDestroy ();
        // This close comes after OnDestroy, so it must leave Update disabled, which the next line
        // prints.
        ChartboostAndroidManager.raiseFinishMoreApps ("closed");
        WriteLine ("Game quits; a later close: Update enabled " + games.enabled);
    }
}
