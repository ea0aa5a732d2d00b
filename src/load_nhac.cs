/*
 * Plays this object's AudioSource 0.3 seconds after a click on it.
 */
using UnityEngine;

public class load_nhac : MonoBehaviour {

	void OnMouseDown()
	{
		Invoke("chamche",0.3f);
		
	}
	void chamche()
	{
		GetComponent<AudioSource>().Play();
		
	}
}
