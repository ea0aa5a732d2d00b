using UnityEngine;

public class chaynhac_button : MonoBehaviour
{
	public chaynhac_button()
	{
	}

	private void Start()
	{
	}

	private void OnMouseDown()
	{
		// Plays the sound on the object named "nhacnut"; that object must exist.
		GameObject gameObject = GameObject.Find("nhacnut");
		gameObject.gameObject.GetComponent<AudioSource>().Play();
	}
}
