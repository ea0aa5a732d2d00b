using UnityEngine;
using System.Collections;

public class more : MonoBehaviour {

	public string URL;
	// The size a press pops back to, so a press mid-pop leaves it whole.
	Vector3 scale;
	
	// Use this for initialization
	void Start () {
		URL = "http://redirect.example/moregames";
		scale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	IEnumerator WaitAndShoot()
	{
		transform.localScale = scale;
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0.0f),0.2f);
		yield return new WaitForSeconds(0.5f);
		
		// The device tag is appended with '&', so URL must already hold a query string.
		Application.OpenURL(URL+ "&device=UNITY_ANDROID");
	}
	
	void OnMouseDown()
	{
		StartCoroutine(WaitAndShoot());
		
	}
}
