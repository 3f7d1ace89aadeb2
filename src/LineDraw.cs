/*
 * Draws a two-point LineRenderer between p1 and p2 at Start. Callers can then recolor the line red
 * or gray and set a draw flag that others can query.
 */
using UnityEngine;

public class LineDraw : MonoBehaviour 
{
	private LineRenderer line;
	public Transform p1;
	public Transform p2;
	private bool isDraw;
	// Use this for initialization
	void Start () 
	{
		// When either point is unassigned, nothing is configured and the line field stays unset.
		if(p1 != null && p2 != null)
		{
			line = this.GetComponent<LineRenderer>();
			line.SetWidth(0.15f, 0.15f);
			line.renderer.sortingLayerName = "player";
			line.renderer.sortingOrder = 1;
			line.SetPosition(0, p1.position);
			line.SetPosition(1, p2.position);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void ChangeColorToRed()
	{
		line.SetColors(Color.red, Color.red);
	}

	public void ChangeColorToGray()
	{
		line.SetColors(Color.gray, Color.gray);
	}

	/// <summary>
	/// Only stores the points; the line positions are set once in Start and are not updated here.
	/// </summary>
	public void SetPoint(Transform p1, Transform p2)
	{
		this.p1 = p1;
		this.p2 = p2;
	}

	public void SetDraw()
	{
		isDraw = true;
	}

	public bool getFlagDraw()
	{
		return isDraw;
	}
}
