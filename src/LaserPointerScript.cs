using UnityEngine;

public class LaserPointerScript : MonoBehaviour {

	public Transform aimCircle; // line end position
	public LineRenderer laserTrail;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		DrawLaser();

	}

	/// <summary>
	/// The laser is redrawn every frame from this transform to the aim circle, so it follows both
	/// of them as they move.
	/// </summary>
	void DrawLaser() {

		laserTrail.SetPosition(0, transform.position);
		laserTrail.SetPosition(1, aimCircle.position);

	}

}
