using UnityEngine;

/// <summary>
/// Mutant agents; counts how many have seen the player.
/// </summary>
public class TZombieAgentScript : MonoBehaviour {
	public static int playerSeenCount = 0;
}
