/*
 * An empty MonoBehaviour: adding it gives an object no fields or behaviour.
 */
using UnityEngine;

public class C4EBombScript : MonoBehaviour {
}
