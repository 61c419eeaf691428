using UnityEngine;

public class CameraRotationScript : MonoBehaviour {

	public Transform target;

	private Vector3 point;

	private float speedMod = 0.5f;

	// Use this for initialization
	void Start()
	{
		point = target.transform.position;
		transform.LookAt(point);
	}

	// Update is called once per frame
	void Update()
	{
		Debug.Log("running");
		// Rotates about the world up axis at 20 × 0.5 = 10 degrees per second, regardless of frame
		// rate.
		transform.RotateAround(point, new Vector3(0.0f, 1.0f, 0.0f), 20 * Time.deltaTime * speedMod);
	}
}
