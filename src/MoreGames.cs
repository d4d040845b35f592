/**
	
	More Games component for Chartboost addon - Android
	
**/

using UnityEngine;											// PC/Android
using System.Collections;									// PC/Android

/// <summary>
/// Keeps one persistent component that asks Chartboost on Android to cache its more-apps screen and
/// shows it on request. Awake makes the first copy the shared instance, keeps it across scene loads
/// and subscribes it to the finish and cache-failure events; later copies are destroyed. Start
/// caches and then turns Update off. Either event sets a deadline and turns Update back on, so
/// caching repeats one second after a finish and five seconds after a failure. The static Show,
/// Hide and Launch methods do nothing when no instance exists.
/// </summary>
[System.Serializable]
public class MoreGames : MonoBehaviour {

    ////////////////////////////////////////////////////////////////////////////////////
    // Variables
    ////////////////////////////////////////////////////////////////////////////////////

    public static MoreGames instance;						// The one kept across scenes
    private float timer;									// Time.time after which Update caches again

    ////////////////////////////////////////////////////////////////////////////////////
    // Visible
    ////////////////////////////////////////////////////////////////////////////////////

    public static void Show () { if (MoreGames.instance != null) MoreGames.instance.gameObject.SetActive (true); }
    public static void Hide () { if (MoreGames.instance != null) MoreGames.instance.gameObject.SetActive (false); }
    public static void Launch () { if (MoreGames.instance != null) MoreGames.instance.OnButton (); }

    ////////////////////////////////////////////////////////////////////////////////////
    // Events
    ////////////////////////////////////////////////////////////////////////////////////

    public virtual void Awake () {

        if (MoreGames.instance == null) {

            MoreGames.instance = this;
            DontDestroyOnLoad (this.gameObject);

            // Events
            ChartboostAndroidManager.didFinishMoreAppsEvent += finishMoreApps;
            ChartboostAndroidManager.didFailToCacheMoreAppsEvent += failMoreApps;
        }
        else Destroy (this.gameObject);
    }

	public virtual void Start () {

        // Instance
        if (MoreGames.instance == this) ChartboostAndroid.cacheMoreApps ();

        // Update desactivated
        this.enabled = false;
	}

    public virtual void Update () {
        // Start re-caches and disables Update again, so each event triggers one re-cache.
        if (Time.time > timer) Start ();
    }

    public virtual void OnDestroy () {

        // Only the shared instance subscribed in Awake, so duplicates have no handlers to remove.
        if (MoreGames.instance == this) {

            // Events
            ChartboostAndroidManager.didFinishMoreAppsEvent -= finishMoreApps;
            ChartboostAndroidManager.didFailToCacheMoreAppsEvent -= failMoreApps;
        }
    }

    public virtual void OnButton () { ChartboostAndroid.showMoreApps (); }

    ////////////////////////////////////////////////////////////////////////////////////
    // MoreGames Events
    ////////////////////////////////////////////////////////////////////////////////////

    public virtual void finishMoreApps (string status) {

        // A finish at 10.0 s sets timer to 11.0, and the re-cache runs on the first frame after
        // that.
        timer = Time.time + 1;					// Every 1 second
        this.enabled = true;					// Update activated
    }

    public virtual void failMoreApps () {

        timer = Time.time + 5;					// Every 5 seconds
        this.enabled = true;					// Update activated
    }
}
