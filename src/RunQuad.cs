using UnityEngine;

public class RunQuad : MonoBehaviour {

	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The offset grows with time, scrolling the texture downward at speed units per second.
		renderer.material.mainTextureOffset = new Vector2 (0f, -Time.time * speed);
 
	}
}
