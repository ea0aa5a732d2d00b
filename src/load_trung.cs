/*
 * Unless load_level.kt is already set, plays a sound two seconds after start and shows only the
 * trung_no child of the o trung object, hiding its other children.
 */
using UnityEngine;

public class load_trung : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(!load_level.kt)
		{
		Invoke("chamche",2);
		}
	}
	
	void chamche()
	{

		GetComponent<AudioSource>().Play();
		Transform otrung = GameObject.Find("o trung").transform;
		foreach(Transform child in otrung)
		{
			if(child.name=="trung_no")
			{
				child.gameObject.SetActive(true);
			}
			else
				child.gameObject.SetActive(false);
		}
		
		
	}
}
