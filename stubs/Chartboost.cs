/**
	
	Stand-in for the Chartboost Android plugin: calls print, callbacks come when the host raises them.
	
**/

public class ChartboostAndroid {

    /// <summary>
    /// Only prints the call's name, which the tests count. The real plugin asks Android to cache,
    /// but here no callback follows unless the host raises one.
    /// </summary>
    public static void cacheMoreApps () { System.Console.WriteLine ("Chartboost: cacheMoreApps"); }
    public static void showMoreApps () { System.Console.WriteLine ("Chartboost: showMoreApps"); }
}

public class ChartboostAndroidManager {

    public static event System.Action<string> didFinishMoreAppsEvent;
    public static event System.Action didFailToCacheMoreAppsEvent;

    // Stand for the plugin's callbacks from Android
    public static void raiseFinishMoreApps (string status) { didFinishMoreAppsEvent?.Invoke (status); }
    public static void raiseFailToCacheMoreApps () { didFailToCacheMoreAppsEvent?.Invoke (); }
}
