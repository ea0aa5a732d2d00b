/*
 * A tappable icon that pops in scale, hides the eyes child of the dau-tagged object, swaps that
 * object's sprite, hides itself and copies its three int fields into the controll_tric_tam on the
 * body-tagged object. For icon_2, chamche runs two seconds later. It shows the icon again, reveals
 * the giaugoi child under chau/mask and sets the controller's fields to 3, 0 and 3, overwriting
 * the values copied at press time.
 */
using UnityEngine;
using System.Collections;

public class icon_enanled_trictam : MonoBehaviour {
	public Sprite bieuhien;
	public int intMuiten;
	public int intButton;
	public int intMouse;
	public controll_tric_tam controll;
	// The size a press pops back to, so a press mid-pop leaves it whole.
	Vector3 scale;
	// Use this for initialization
	void Start () {
		controll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_tric_tam>();
		scale = transform.localScale;

	}
	void chamche()
	{

		gameObject.SetActive(true);
		Transform giaugoi = GameObject.Find("chau").transform.FindChild("mask").transform.FindChild("giaugoi").transform;
		giaugoi.gameObject.SetActive(true);
	
		
		controll.intMuiten = 3;
		controll.intMouse = 0;
		controll.intButton = 3;
		
		
	}
	IEnumerator WaitAndShoot()
	{
		transform.localScale = scale;
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0.0f),0.2f);
		yield return new WaitForSeconds(0.5f);
		
		
		Transform mat = GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat").transform;
		mat.gameObject.SetActive(false);
		GameObject dau  = GameObject.FindGameObjectWithTag("dau");
		dau.gameObject.GetComponent<SpriteRenderer>().sprite = bieuhien;
		if(name=="icon_2")
		{
			Invoke("chamche",2);
			
			
		}
		gameObject.SetActive(false);
		controll.intMuiten = intMuiten;
		controll.intMouse = intMouse;
		controll.intButton = intButton;
		
		
	}
	
	
	void OnMouseDown()
	{
		
		StartCoroutine(WaitAndShoot());
	
	}
}
