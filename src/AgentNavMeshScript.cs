using UnityEngine;

/// <summary>
/// Enemy agents; counts how many have seen the player.
/// </summary>
public class AgentNavMeshScript : MonoBehaviour {
	public static int playerSeenCount = 0;
}
