/*
 * A tappable icon that pops in scale, swaps the head sprite, hides the eyes child, shows or hides
 * the teeth child, hides itself, and then copies its three int fields into the
 * control_trex_chamsocda on the object tagged body. The icon named icon_3 plays a sound when
 * pressed. icon_7 plays the same sound and schedules chamche two seconds later. chamche restores
 * the eyes, the teeth and the finished-expression sprite, and one second after that chamche1
 * zeroes the controller's fields and loads the tam_trex level.
 */
using UnityEngine;
using System.Collections;

public class icon_enabled_chamsocda : MonoBehaviour {
	public Sprite bieuhien;
	public Sprite bieuhienxong;
	public int intMuiten;
	public int intButton;
	public int intMouse;
	public control_trex_chamsocda controll;
	// The size a press pops back to, so a press mid-pop leaves it whole.
	Vector3 scale;
	// Use this for initialization
	void Start () {
		// Looked up in Start, so an object tagged body that carries this component must already
		// exist in the scene.
		controll = GameObject.FindGameObjectWithTag("body").GetComponent<control_trex_chamsocda>();
		scale = transform.localScale;

	}
	void chamche1()
	{
	
		controll.intMuiten = 0;
		controll.intMouse = 0;
		controll.intButton = 0;
		Application.LoadLevel("tam_trex");
	}
	void chamche()
	{

		// This fires one second after chamche, so for icon_7 the level loads about 3.5 s after the
		// press (0.5 + 2 + 1).
		Invoke("chamche1",1);
		controll.intMouse = 0;
		Transform vetdinhnho = GameObject.Find("trex").transform.FindChild("vetdinhnho").transform;
		vetdinhnho.gameObject.SetActive(false);
		gameObject.SetActive(true);
		Transform mat = GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat").transform;
			mat.gameObject.SetActive(true);
		GameObject dau  = GameObject.FindGameObjectWithTag("dau");
		dau.gameObject.GetComponent<SpriteRenderer>().sprite = bieuhienxong;
		Transform rang = GameObject.FindGameObjectWithTag("body").transform.FindChild("rang").transform;
		rang.gameObject.SetActive(true);

	}
	IEnumerator WaitAndShoot()
	{
		// 1. Play a sound for dialoge here

		if(name=="icon_3")
		{
			GameObject nhactruockhinhodinh  = GameObject.Find("nhactruockhinhodinh");
			nhactruockhinhodinh.gameObject.GetComponent<AudioSource>().Play();
		
		
		}
		// 2. Scale to hide dialog
		transform.localScale = scale;
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0.0f),0.2f);
		// The icon waits half a second here so the 0.2 s pop can finish before the scene is
		// changed.
		yield return new WaitForSeconds(0.5f);

		// Only icon_6 leaves the teeth child shown; every other icon hides it.
		if(name=="icon_6")
		{
		
			Transform rang = GameObject.FindGameObjectWithTag("body").transform.FindChild("rang").transform;
			rang.gameObject.SetActive(true);
		}
		else
		{
			Transform rang = GameObject.FindGameObjectWithTag("body").transform.FindChild("rang").transform;
			rang.gameObject.SetActive(false);
		}
		Transform mat = GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat").transform;
		mat.gameObject.SetActive(false);
		GameObject dau  = GameObject.FindGameObjectWithTag("dau");
		dau.gameObject.GetComponent<SpriteRenderer>().sprite = bieuhien;
		gameObject.SetActive(false);
		if(name=="icon_7")
		{
			Invoke("chamche",2);
			GameObject nhactruockhinhodinh  = GameObject.Find("nhactruockhinhodinh");
			nhactruockhinhodinh.gameObject.GetComponent<AudioSource>().Play();
		
		}
		// The icon's values go to the controller as the last step, after the icon has already
		// deactivated itself.
		controll.intMuiten = intMuiten;
		controll.intMouse = intMouse;
		controll.intButton = intButton;
			
		
		
		
	}
	
	
	void OnMouseDown()
	{
		StartCoroutine(WaitAndShoot());
		
	
	}
}
