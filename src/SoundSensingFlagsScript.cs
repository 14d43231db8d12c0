using UnityEngine;

/// <summary>
/// Places a tag where the player made a sound, for enemies to sense; each sound has its own tag.
/// </summary>
public class SoundSensingFlagsScript : MonoBehaviour {
	public GameObject hGun1TagPrefab;
	public GameObject hGun2TagPrefab;
	public GameObject shotGunTagPrefab;
	public GameObject footstepTagPrefab;
	public GameObject objectHitTagPrefab;
	public GameObject sleepingTagPrefab;

	public void placetagHGun1(Vector3 position) { placeTag(hGun1TagPrefab, position); }
	public void placetagHGun2(Vector3 position) { placeTag(hGun2TagPrefab, position); }
	public void placetagShotGun(Vector3 position) { placeTag(shotGunTagPrefab, position); }
	public void placetagFootstep(Vector3 position) { placeTag(footstepTagPrefab, position); }
	public void placetagObjectHit(Vector3 position) { placeTag(objectHitTagPrefab, position); }
	public void placetagSleeping(Vector3 position) { placeTag(sleepingTagPrefab, position); }

	void placeTag(GameObject tagPrefab, Vector3 position) {
		Instantiate(tagPrefab, position, Quaternion.identity);
	}
}
