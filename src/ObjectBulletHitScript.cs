using UnityEngine;

/// <summary>
/// Hook for bullet hits on objects; the hit is accepted and the damage is ignored.
/// </summary>
public class ObjectBulletHitScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void Update () {
		
	}

	public void BulletHit(int damage) {
	}
}
