/*
 * Plays this object's AudioSource two seconds after a click on it.
 */
using UnityEngine;

public class load_nhac2 : MonoBehaviour {
	
	void OnMouseDown()
	{
		Invoke("chamche",2f);
		
	}
	void chamche()
	{
		GetComponent<AudioSource>().Play();
		
	}
}
