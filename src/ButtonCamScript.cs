/*
 * A trigger switch that acts only when the object tagged Mainplayer enters it while its animator
 * enable flag is on. It then toggles the flagXoay1 animator flag on every xoay1-tagged object,
 * steps every xoay2-tagged object's z rotation back by 90 degrees, and flips the enable flag on
 * every buttonCam-tagged switch. The three tagged lists are gathered once in Start, so objects
 * created later are not affected.
 */
using UnityEngine;

public class ButtonCamScript : MonoBehaviour 
{
	private Animator anim;
	public bool isEnable;
	private GameObject[] listXoay1;
	private GameObject[] listXoay2;
	private GameObject[] listButtonCam;

	// Use this for initialization
	void Start () 
	{
		anim = this.GetComponent<Animator>();
		anim.SetBool("flagEnableButtonCam", isEnable);
		listXoay1 = GameObject.FindGameObjectsWithTag("xoay1");
		listXoay2 = GameObject.FindGameObjectsWithTag("xoay2");
		listButtonCam = GameObject.FindGameObjectsWithTag("buttonCam");
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// This reads the animator flag rather than isEnable, so toggles made by other switches
		// after Start decide whether this one responds.
		if(!anim.GetBool("flagEnableButtonCam")) return;
		if(col.gameObject.tag.Equals("Mainplayer"))
		{
			foreach(GameObject i in listXoay1)
			{
				Animator tileAnim = i.GetComponent<Animator>();
				bool flag = tileAnim.GetBool("flagXoay1");
				tileAnim.SetBool("flagXoay1", !flag);
			}

			foreach(GameObject i in listXoay2)
			{
				// eulerAngles reports z in the range 0 to 360, so the cycle is 0 to 270, 270 to
				// 180, 180 to 90 and 90 to 0. An angle that is not approximately one of these four
				// values is left unchanged.
				float alpha = i.transform.eulerAngles.z;
				if(Mathf.Approximately(alpha, 0))
				{
					i.transform.eulerAngles = new Vector3(0,0,270);
					continue;
				}
				if(Mathf.Approximately(alpha, 270))
				{
					i.transform.eulerAngles = new Vector3(0,0,180);
					continue;
				}
				if(Mathf.Approximately(alpha, 180))
				{
					i.transform.eulerAngles = new Vector3(0,0,90);
					continue;
				}
				if(Mathf.Approximately(alpha, 90))
				{
					i.transform.eulerAngles = Vector3.zero;
					continue;
				}
			}

			foreach(GameObject i in listButtonCam)
			{
				Animator switchAnim = i.GetComponent<Animator>();
				bool flag = switchAnim.GetBool("flagEnableButtonCam");
				switchAnim.SetBool("flagEnableButtonCam", !flag);
			}


		}
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
