/*
 * A click on play1 or play2 sets a static flag. Each frame, any set flag disables that button's
 * collider under Scene2, so each button can be pressed only once. Because the flags are static,
 * they persist across scene loads.
 */
using UnityEngine;

public class load_nv : MonoBehaviour {
	public static bool kt1;
	public static bool kt2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(kt1)
		{
			Transform play1 = GameObject.Find("Scene2").transform.FindChild("play1").transform;
		play1.gameObject.GetComponent<Collider2D>().enabled = false;
		
		}
		if(kt2)
		{
			Transform play2 = GameObject.Find("Scene2").transform.FindChild("play2").transform;
			play2.gameObject.GetComponent<Collider2D>().enabled = false;
			
		}
	
	}
	void OnMouseDown()
	{
		
		if(name=="play1")
		{
			kt1=true;
		}
		if(name=="play2")
        {

              kt2=true;    
        }
	}
}
