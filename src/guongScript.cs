/*
 * A mirror that redirects laser beams. It expects four children in order: line1, two boxes, then
 * line2, where each line has a child carrying laserScript. The state, 1 to 4, is kept in the
 * animator's guongstate, and SetAngle maps it to fixed z angles. Both lines start hidden. A laser
 * entering the trigger starts one outgoing line, chosen from the state and the beam's angle. Each
 * player touch advances the state, wrapping from 4 to 1.
 */
using UnityEngine;

public class guongScript : MonoBehaviour {
    Animator anim;
    GameObject childline1;
    GameObject childline2;
    GameObject line1;
    GameObject line2;
    GameObject boxsauguong1;
    GameObject boxsauguong2;
    /// <summary>
    /// Inspector starting state. The animator receives any value, but SetAngle changes nothing
    /// outside 1 to 4.
    /// </summary>
    public int guong_xoay_state = 1;
    // Use this for initialization
    void Start () {
        line1 = transform.GetChild(0).gameObject;
        boxsauguong1 = transform.GetChild(1).gameObject;
        boxsauguong2 = transform.GetChild(2).gameObject;
        line2 = transform.GetChild(3).gameObject;
        childline1 = line1.transform.GetChild(0).gameObject;
        childline2 = line2.transform.GetChild(0).gameObject;
        SetAngle(guong_xoay_state);
        line1.SetActive(false);
        line2.SetActive(false);
        anim = GetComponent<Animator>();
        anim.SetInteger("guongstate", guong_xoay_state);
    }

    /// <summary>
    /// Sets a fixed z for each child per state. For example, state 1 puts line1 at -90, box 1 at 0,
    /// box 2 at 90 and line2 at 180.
    /// </summary>
    void SetAngle(int guong_xoay_state)
    {
        Quaternion oldline1angle = line1.transform.rotation;
        Quaternion oldboxsauguong1angle = boxsauguong1.transform.rotation;
        Quaternion oldboxsauguong2angle = boxsauguong2.transform.rotation;
        Quaternion oldline2angle = line2.transform.rotation;

        if (guong_xoay_state == 1)
        {
            line1.transform.eulerAngles = new Vector3(oldline1angle.x, oldline1angle.y, -90);
            boxsauguong1.transform.eulerAngles = new Vector3(oldboxsauguong1angle.x, oldboxsauguong1angle.y, 0);
            boxsauguong2.transform.eulerAngles = new Vector3(oldboxsauguong2angle.x, oldboxsauguong2angle.y, 90);
            line2.transform.eulerAngles = new Vector3(oldline2angle.x, oldline2angle.y, 180);
        }
        else if (guong_xoay_state == 2)
        {
            line1.transform.eulerAngles = new Vector3(oldline1angle.x, oldline1angle.y, 180);
            boxsauguong1.transform.eulerAngles = new Vector3(oldboxsauguong1angle.x, oldboxsauguong1angle.y, 0);
            boxsauguong2.transform.eulerAngles = new Vector3(oldboxsauguong2angle.x, oldboxsauguong2angle.y, -90);
            line2.transform.eulerAngles = new Vector3(oldline2angle.x, oldline2angle.y, 90);
        }
        else if (guong_xoay_state == 3)
        {
            line1.transform.eulerAngles = new Vector3(oldline1angle.x, oldline1angle.y, 90);
            boxsauguong1.transform.eulerAngles = new Vector3(oldline1angle.x, oldline1angle.y, -90);
            boxsauguong2.transform.eulerAngles = new Vector3(oldboxsauguong2angle.x, oldboxsauguong2angle.y, 180);
            line2.transform.eulerAngles = new Vector3(oldline2angle.x, oldline2angle.y, 0);
        }
        else if (guong_xoay_state == 4)
        {
            line1.transform.eulerAngles = new Vector3(oldline1angle.x, oldline1angle.y, 0);
            boxsauguong1.transform.eulerAngles = new Vector3(oldboxsauguong1angle.x, oldboxsauguong1angle.y, 90);
            boxsauguong2.transform.eulerAngles = new Vector3(oldboxsauguong2angle.x, oldboxsauguong2angle.y, 180);
            line2.transform.eulerAngles = new Vector3(oldline2angle.x, oldline2angle.y, -90);
        }
    }

    /// <summary>
    /// Only one outgoing line is active at a time. Activating one hides the other before its child
    /// laser starts.
    /// </summary>
    void DrawLaser1()
    {
        line1.SetActive(true);
        line2.SetActive(false);
        childline1.GetComponent<laserScript>().StartDrawLaser();
    }

    void DrawLaser2()
    {
        line1.SetActive(false);
        line2.SetActive(true);
        childline2.GetComponent<laserScript>().StartDrawLaser();
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("laser"))
        {
            // Reads the state from the animator, because the player-touch branch updates only the
            // animator, not guong_xoay_state.
            int guongstate = anim.GetInteger("guongstate");
            Vector3 vectorline = col.gameObject.transform.eulerAngles;
            Debug.Log("$$$$$$$$$$$$$$$$$$ "+vectorline.z);
            // Maps each state and incoming beam angle to an outgoing line. State 1 sends 0 to
            // line1 and 90 to line2. State 2 sends 0 to line2 and 270 to line1. State 3 sends 180
            // to line1 and 270 to line2. State 4 sends 180 to line2 and 90 to line1. Any other
            // angle draws nothing. eulerAngles reads back in 0 to 360, so a set -90 compares as
            // 270.
            if (guongstate==1)
            {
                if (Mathf.Approximately(vectorline.z, 0))
                {
                    DrawLaser1();
                }
                else
                    if (Mathf.Approximately(vectorline.z, 90))
                    {
                        DrawLaser2();
                    }
            }
            else
                if (guongstate == 2)
                {
                    if (Mathf.Approximately(vectorline.z, 0))
                    {
                        DrawLaser2();
                    }
                    else
                        if (Mathf.Approximately(vectorline.z, 270))
                        {
                            DrawLaser1();
                        }
                }
            else
                    if (guongstate == 3)
                    {
                        if (Mathf.Approximately(vectorline.z, 180))
                        {
                            DrawLaser1();
                        }
                        else
                            if (Mathf.Approximately(vectorline.z, 270))
                            {
                                DrawLaser2();
                            }
                    }
            else
                        if (guongstate == 4)
                        {
                            if (Mathf.Approximately(vectorline.z, 180))
                            {
                                DrawLaser2();
                            }
                            else
                                if (Mathf.Approximately(vectorline.z, 90))
                                {
                                    DrawLaser1();
                                }
                        }
        }
        if (col.gameObject.tag.Equals("Mainplayer"))
        {
            Debug.Log("AAAAAAAAAAA");
            int guongstate = anim.GetInteger("guongstate");
            // Each touch advances the state by one and wraps 4 back to 1, then reapplies the
            // angles. Lines that are already active stay on.
            guongstate++;
            if (guongstate > 4)
            {
                guongstate = 1;
            }
            anim.SetInteger("guongstate", guongstate);
            SetAngle(guongstate);
        }
    }

    // Update is called once per frame
    void Update () {
    
	}
}
