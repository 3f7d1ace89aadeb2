/*
 * A trigger switch that, when its animator flag is on and the Mainplayer-tagged object enters it,
 * mirrors every bangchuyen and bangchuyen1 object vertically and flips the enable flag on every
 * buttonVang-tagged switch. The tagged objects are found once in Start.
 */
using UnityEngine;

public class ButtonVangScript : MonoBehaviour 
{

	private Animator anim;
	public bool isEnable;
	private GameObject[] listTruot1;
	private GameObject[] listTruot2;
	private GameObject[] listButtonVang;
	// Use this for initialization
	void Start () 
	{
		anim = this.GetComponent<Animator>();
		anim.SetBool("flagEnableButtonVang", isEnable);
		listTruot1 = GameObject.FindGameObjectsWithTag("bangchuyen");
		listTruot2 = GameObject.FindGameObjectsWithTag("bangchuyen1");
		listButtonVang=GameObject.FindGameObjectsWithTag("buttonVang");
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{

		if(!anim.GetBool("flagEnableButtonVang")) return;
		if(col.gameObject.tag.Equals("Mainplayer"))
		{
			foreach(GameObject i in listTruot1)
			{
				// Negating localScale.y flips the object, and a second press restores it: for
				// example 1 becomes -1, then -1 becomes 1.
				Vector3 temp = i.transform.localScale;
				temp.y *= -1;
				i.transform.localScale = temp;
			}

			foreach(GameObject i in listTruot2)
			{
				Vector3 temp = i.transform.localScale;
				temp.y *= -1;
				i.transform.localScale = temp;
			}

			foreach(GameObject i in listButtonVang)
			{
				Animator switchAnim = i.GetComponent<Animator>();
				bool flag = switchAnim.GetBool("flagEnableButtonVang");
				switchAnim.SetBool("flagEnableButtonVang", !flag);
			}
	
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
