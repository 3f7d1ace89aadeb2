/*
 * Each frame the camera follows the player's x position, clamped between the LeftObj and RightObj
 * markers. Its y and z stay unchanged.
 */
using UnityEngine;

public class CameraControler : MonoBehaviour 
{
	public GameObject player;
	private GameObject leftEdge;
	private GameObject rightEdge;
	// Use this for initialization
	void Start () 
	{
		leftEdge = GameObject.FindGameObjectWithTag("LeftObj");
		rightEdge = GameObject.FindGameObjectWithTag("RightObj");
	}
	
	// Update is called once per frame
	void Update () 
	{

		Vector3 temp = transform.position;
		temp.x = player.transform.position.x;
		// For example, with the player at x=12 and the edges at 0 and 10, the camera stops at 10.
		temp.x = Mathf.Clamp(temp.x, leftEdge.transform.position.x, rightEdge.transform.position.x);
		transform.position = temp;
	}
}
