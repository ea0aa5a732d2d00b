/*
 * The same toggle as the trex play icons, for the tric character. icon_1 and icon_2 each start an
 * animation and a sound for nv, pause the other icon's sound and the background music, and hide
 * every child of the tric object. A second press on the active icon resumes the music, plays
 * dungyen and shows those children again. Both icons share the static kt, which holds 0, 1 or 2
 * for the active icon.
 */
using UnityEngine;

public class icon_tricchoi : MonoBehaviour {
	public static int kt=0;
	public GameObject nv;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
	{
		
		if(name=="icon_1")
		{	
			if(kt!=1)
			{
			GameObject dangyen  = GameObject.Find("icon_2");
			dangyen.gameObject.GetComponent<AudioSource>().Pause();
			
			Transform tric = GameObject.Find("tric").transform;
			// Iterating a Transform visits only its direct children; grandchildren are hidden
			// along with their parent.
			foreach(Transform child in tric)
			{
				child.gameObject.SetActive(false);
			}
			
			gameObject.GetComponent<AudioSource>().Play();
			GameObject nhacnen  = GameObject.Find("nhacnen");
			nhacnen.gameObject.GetComponent<AudioSource>().Pause();
			
             nv.gameObject.GetComponent<Animator>().Play("tric_choitrong");
			kt=1;
			}
			else
			{
				gameObject.GetComponent<AudioSource>().Pause();
			
				GameObject nhacnen  = GameObject.Find("nhacnen");
				nhacnen.gameObject.GetComponent<AudioSource>().Play();

				nv.gameObject.GetComponent<Animator>().Play("dungyen");
				// Resetting kt to 0 means the next press on either icon starts its action afresh.
				kt=0;
				Transform tric = GameObject.Find("tric").transform;
				foreach(Transform child in tric)
				{
					child.gameObject.SetActive(true);
				}
			}
			
		}
		
		
		if(name=="icon_2")
		{
			if(kt!=2)
			{
			gameObject.GetComponent<AudioSource>().Play();
			GameObject dangyen  = GameObject.Find("icon_1");
			dangyen.gameObject.GetComponent<AudioSource>().Pause();
			
			Transform tric = GameObject.Find("tric").transform;
			foreach(Transform child in tric)
			{
				child.gameObject.SetActive(false);
			}
			
			GameObject nhacnen  = GameObject.Find("nhacnen");
			nhacnen.gameObject.GetComponent<AudioSource>().Pause();
			
			nv.gameObject.GetComponent<Animator>().Play("tric_choibupbegau");

				kt=2;
			}
			else
			{

				gameObject.GetComponent<AudioSource>().Pause();
				
				GameObject nhacnen  = GameObject.Find("nhacnen");
				nhacnen.gameObject.GetComponent<AudioSource>().Play();
				Transform tric = GameObject.Find("tric").transform;
				foreach(Transform child in tric)
				{
					child.gameObject.SetActive(true);
				}
				nv.gameObject.GetComponent<Animator>().Play("dungyen");
				kt=0;
			}
		}
			}
}
