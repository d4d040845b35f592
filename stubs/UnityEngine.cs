/**
	
	Stand-in for the Unity engine: no scenes and no frame loop; the host sends the events.
	
**/

namespace UnityEngine {

    public class Object {

        public bool destroyed, keptAcrossScenes;				// Marks that let a run see what was asked

        public static void DontDestroyOnLoad (Object target) { target.keptAcrossScenes = true; }
        /// <summary>
        /// Unity destroys the object at the end of the frame and then sends OnDestroy. This stub
        /// only sets the flag, so callers send OnDestroy themselves.
        /// </summary>
        public static void Destroy (Object target) { target.destroyed = true; }
    }

    public class GameObject : Object {

        public bool activeSelf = true;

        public void SetActive (bool value) { this.activeSelf = value; }
        /// <summary>
        /// Unity runs Awake inside AddComponent, but this stub does not, so callers call Awake.
        /// </summary>
        public T AddComponent<T> () where T : MonoBehaviour, new () { return new T { gameObject = this }; }
    }

    public class MonoBehaviour : Object {

        public GameObject gameObject;
        public bool enabled = true;
    }

    public class Time {

        /// <summary>
        /// Settable here, unlike Unity's Time.time, which is read-only.
        /// </summary>
        public static float time;								// Moved on by the host
    }
}
