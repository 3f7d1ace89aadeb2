/*
 * Grows the object's y scale each frame while drawing is on, halts on a tagged collider, and
 * resets on stop.
 */
using UnityEngine;

public class laserScript : MonoBehaviour {
	private bool startDrawLine;
	private float timer;

	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag.Equals("boxsauguong")) {
			// Halts growth but keeps the current length.
			startDrawLine = false;
		}
	}

	public void StartDrawLaser(){
		startDrawLine = true;
	}

	public void StopDrawLaser(){
		startDrawLine = false;
		timer = 0f;
		Vector3 scale = transform.localScale;
		scale.y = 0.1f;
		transform.localScale = scale;
	}

	void Update(){
		if (startDrawLine) {
			// Ten units per second, so the 15 cap takes 1.5 seconds.
			timer += Time.deltaTime * 10f;
			if (timer > 15f) {
				timer = 15f;
			}
			Vector3 scale = transform.localScale;
			scale.y = timer;
			transform.localScale = scale;
		}
	}
}
