/*
 * Pins the object marginTop and marginRight world units in from the camera's top-right corner. The
 * position is set in Awake and again every frame, so it follows camera moves.
 */
using UnityEngine;

public class marginTopRight : MonoBehaviour {
	
	public float marginTop=80;
	public float marginRight=80;
	// Use this for initialization
	void Awake () {

		// Viewport point (1,1) maps to the camera's top-right corner in world space.
		transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight ,  
		                                        Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop);
	}
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {

		transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight ,  
		                                        Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop);
	
	}
}
