/*
 * Scales the object to 0.7 over two seconds, then turns on its Animator once the scale has
 * finished.
 */
using UnityEngine;

public class load_logo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject,new Vector3(0.7f,0.7f,0.0f),2);
		Invoke("chamche",2);
	}
	void chamche()
	{
		GetComponent<Animator>().enabled = true;

	}

}
