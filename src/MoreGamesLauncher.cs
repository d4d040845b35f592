/**
	
	Help you to configure MoreGames easily
	
**/

using UnityEngine;											// PC/Android
using System.Collections;									// PC/Android

/// <summary>
/// Requires an existing MoreGames instance; unlike MoreGames.Launch, this call does not check for
/// null.
/// </summary>
[System.Serializable]
public class MoreGamesLauncher : MonoBehaviour {

    ////////////////////////////////////////////////////////////////////////////////////
    // Launcher
    ////////////////////////////////////////////////////////////////////////////////////

    public virtual void ShowMoreGames () { MoreGames.instance.OnButton (); }
}
