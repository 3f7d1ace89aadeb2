using UnityEngine;

public class Xoay1Script : MonoBehaviour {

    public bool flagXoay90Degree;
    Animator anim;
	// Use this for initialization
	void Start () {
        anim = gameObject.GetComponent<Animator>();
        // Sets the tile's starting rotation from the Inspector. The player toggles flagXoay1 each
        // time it leaves the tile.
        if (flagXoay90Degree == true)
        {
            anim.SetBool("flagXoay1", true);
        }
        else
        {
            anim.SetBool("flagXoay1", false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
