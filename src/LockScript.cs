using UnityEngine;

public class LockScript : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// Opens on any touch by the player; no key count is checked here.
		if (col.gameObject.tag.Equals("Mainplayer"))
		{
			Debug.Log("open lock by key");
			Destroy(this.gameObject);
		}
	}
}
