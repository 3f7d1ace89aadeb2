// Stand-in for NGUI's UILabel: a component whose text holds what it is given.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
