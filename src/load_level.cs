using UnityEngine;
using System.Collections;

public class load_level : MonoBehaviour {

	public static bool kt1 = true;
	public static bool kt;
	public GameObject s;
	public GameObject s1;

	// Use this for initialization
	void Start () {
		// The collider is switched on 3 s after start, unless the switch has been made (kt).
		Invoke("chamche",3);
		
	}
	void chamche()
	{
		GetComponent<Collider2D>().enabled = !kt;

	}
	// Update is called once per frame
	void Update () {

		// Both flags are static and outlive scene loads, so kt1 lets this switch happen only once
		// per run.
		if(kt && kt1)
		{
			s.gameObject.SetActive(false);
		s1.gameObject.SetActive(true);
		kt1=false;
		GetComponent<Collider2D>().enabled = false;
		iTween.FadeTo(gameObject,0,0);
		}
	
	}
	void OnMouseDown()
	{
		StartCoroutine(WaitAndShoot());
		
		
	}
	IEnumerator WaitAndShoot()
	{
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0.0f),0.2f);
		yield return new WaitForSeconds(0.5f);
		gameObject.SetActive(false);
		load_level.kt=true;
		if(load_level.kt)
		{
			s.gameObject.SetActive(false);
			s1.gameObject.SetActive(true);
		}
		
		
	}
}
