/*
 * Plays the AudioSource on the object named nhacnut whenever this object is clicked.
 */
using UnityEngine;

public class chaynhac_button : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		GameObject nhacnut = GameObject.Find("nhacnut");
		nhacnut.gameObject.GetComponent<AudioSource>().Play();
	}
}
