/*
 * Two icons, icon_1 and icon_2, switch the character nv between an action animation with its own
 * sound and the idle dungyen animation with the background music. Both icons share the static kt,
 * which records the active icon (0 none, 1 or 2). Pressing the other icon switches straight to it,
 * and pressing the same icon again returns nv to idle.
 */
using UnityEngine;

public class icon_enabled_choitrex : MonoBehaviour {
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
			// Pauses the other icon's sound so only one plays when switching straight over from
			// icon_2.
			dangyen.gameObject.GetComponent<AudioSource>().Pause();
			
			GameObject nhacnen  = GameObject.Find("nhacnen");
			nhacnen.gameObject.GetComponent<AudioSource>().Pause();
			
             nv.gameObject.GetComponent<Animator>().Play("dabong");
			gameObject.GetComponent<AudioSource>().Play();
			kt=1;
			}
			else
			{
			GameObject nhacnen  = GameObject.Find("nhacnen");
			nhacnen.gameObject.GetComponent<AudioSource>().Play();
			
			nv.gameObject.GetComponent<Animator>().Play("dungyen");
				gameObject.GetComponent<AudioSource>().Pause();
				kt=0;
				}
			
		}
		
		
		if(name=="icon_2")
		{
			if(kt!=2)
			{
			GameObject dangyen  = GameObject.Find("icon_1");
			dangyen.gameObject.GetComponent<AudioSource>().Pause();
			
			GameObject nhacnen  = GameObject.Find("nhacnen");
			nhacnen.gameObject.GetComponent<AudioSource>().Pause();
			

			nv.gameObject.GetComponent<Animator>().Play("choidan");
			
			gameObject.GetComponent<AudioSource>().Play();
				kt=2;
			}
			else
			{
				GameObject nhacnen  = GameObject.Find("nhacnen");
				nhacnen.gameObject.GetComponent<AudioSource>().Play();
				
				nv.gameObject.GetComponent<Animator>().Play("dungyen");
				
			   
				gameObject.GetComponent<AudioSource>().Pause();
				kt=0;
			}
		}
			}
}
