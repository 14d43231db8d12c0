using UnityEngine;

/// <summary>
/// Use this when replacing the whole root GameObject, its really useful for setting bullets fxs and sounds
/// as those are controlled by the MainPlayer root object
/// 
/// When to use:
/// When we want to replace the whole root game object with a different game object, and we still want to maintain the
/// functionality of the previous or new game object to remain the same.
/// 
/// </summary>
[AddComponentMenu("Scripts")]
public class ReplaceRootGameObject : MonoBehaviour {
	/// <summary>
	/// Prefab to use in place of the object named by objectToBeReplaced; this component holds the
	/// two values only.
	/// </summary>
	public GameObject prefabReplacement;
	public string objectToBeReplaced = "MainPlayer";
}
