using UnityEngine;

public class load_button : MonoBehaviour {

	// Use this for initialization
	void Start () {

			// Alpha 0 with duration 0 makes it transparent at once.
			iTween.FadeTo(gameObject,0,0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
