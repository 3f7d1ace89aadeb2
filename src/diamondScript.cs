/*
 * When the Mainplayer-tagged object enters, starts the laser on its first child, cached in Start.
 * On exit it stops every laser-tagged object in the scene, not only its own.
 */
using UnityEngine;

public class diamondScript : MonoBehaviour
{
    GameObject line;
    // Use this for initialization
    void Start()
    {
        line = transform.GetChild(0).gameObject;
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("Mainplayer"))
        {
            GameObject[] listline = GameObject.FindGameObjectsWithTag("laser");
            foreach (GameObject g in listline)
            {
                g.GetComponent<laserScript>().StopDrawLaser();
            }
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("Mainplayer"))
        {
            line.GetComponent<laserScript>().StartDrawLaser();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
