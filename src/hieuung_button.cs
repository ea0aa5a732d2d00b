using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){
		StartCoroutine(WaitAndShoot());

	}


	IEnumerator WaitAndShoot(){
		// Each press grows the object from half x and y scale back in 0.2 seconds.
		iTween.ScaleFrom(this.gameObject,new Vector3(0.5f,0.5f,0),0.2f);

			yield return new WaitForSeconds(0.5f);


	}

	// Update is called once per frame
	void Update () {
	
	}
}
