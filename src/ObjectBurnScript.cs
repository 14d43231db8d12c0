/*
 * Spawns one burning effect above the object on its first break hit; the onlyOnce flag makes every
 * later hit return early.
 */
using UnityEngine;

public class ObjectBurnScript : MonoBehaviour {
	public GameObject burningEffectPrefab;
	public float yOffset;
	private bool onlyOnce;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void ObjectBreakHit(float damage) {
		if(onlyOnce){
			return;
		}
		Vector3 effectPos = new Vector3(transform.position.x, transform.position.y+yOffset , transform.position.z );
		Instantiate(burningEffectPrefab, effectPos, Quaternion.identity);

		onlyOnce = true;
	}
}
