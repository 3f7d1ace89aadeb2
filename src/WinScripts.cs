using UnityEngine;

public class WinScripts : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// bat su kien touch vao back button tren android
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel ("GameMenu");
		}
		
		if (Input.GetMouseButtonDown (0))
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Casts from the tap point and picks the button by the hit object's name.
			RaycastHit2D hit = Physics2D.Raycast(mousePos, new Vector3(0,0,1)); 
			if (hit.collider == null)
				return;
			if (hit.collider.gameObject.name == "btnreplay"){
				// Replay resets saved progress to level 1 before loading Map1.
				Util.SetLevelToStorage(1);
				Application.LoadLevel("Map1");
			}
			if (hit.collider.gameObject.name == "btmore")
			{
				Application.OpenURL("market://details?id=Example+Studio");         
			}
		} 
	}
}
