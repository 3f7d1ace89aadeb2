using UnityEngine;

public class iceScript : MonoBehaviour {
    Animator anim;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("laser"))
        {
            Debug.Log("Check tu cuc bang : Cham vao tia laser");
            anim.SetBool("flagbangtan", true);
            // Untagging after the melt means PlayerControler no longer treats this tile as ice, so
            // it stops sliding the player.
            gameObject.tag = "Untagged";
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
