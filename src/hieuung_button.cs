using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour {
	// The size a press pops back to, so a press mid-pop leaves it whole.
	Vector3 scale;

	// Use this for initialization
	void Start () {
		scale = transform.localScale;
	}

	void OnMouseDown(){
		StartCoroutine(WaitAndShoot());

	}


	IEnumerator WaitAndShoot(){
		// Each press grows the object from half x and y scale back in 0.2 seconds.
		transform.localScale = scale;
		iTween.ScaleFrom(this.gameObject,new Vector3(0.5f,0.5f,0),0.2f);

			yield return new WaitForSeconds(0.5f);


	}

	// Update is called once per frame
	void Update () {
	
	}
}
