/*
 * When the Mainplayer touches this object, the Constant counter that matches its tag (chiavang,
 * chiado or chiabac) is incremented and the object is destroyed.
 */
using UnityEngine;
using Assets.Scripts;

public class KeyScript : MonoBehaviour 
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
		if (col.gameObject.tag.Equals("Mainplayer"))
		{
			if(this.tag == "chiavang")
			{
				Constant.chiaVang++;
				Debug.Log("Chia khoa vang "+Constant.chiaVang);
			}

			else if(this.tag == "chiado")
			{
				Constant.chiaDo++;
				Debug.Log("Chia khoa do "+Constant.chiaDo);
			}

			else if(this.tag == "chiabac")
			{
				Constant.chiaBac++;
				Debug.Log("Chia khoa bac "+Constant.chiaBac);
			}

			// The object is destroyed even when its tag matches none of the three, and in that
			// case no counter changes.
			Destroy(this.gameObject);
		}
	}
}
