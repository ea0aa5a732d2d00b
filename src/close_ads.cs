using UnityEngine;

public class close_ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		// GameObject.Find only returns active objects, so www must be active when this runs.
		GameObject clos_ads = GameObject.Find("www");
		clos_ads.SetActive(false);
	}
}
