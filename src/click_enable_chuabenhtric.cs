/*
 * Clickable treatment icon that pops, waits 0.5 s, hides the head's mat child and shows the
 * bieuhien sprite. It then hides itself and copies its three ints into the controll_tricchuabenh
 * on the body-tagged object. For icon_4, a method runs 2 s later that zeroes the controller, shows
 * the icon and mat again and sets the finished sprite. One second after that, the tric_an scene
 * loads.
 */
using System.Collections;
using UnityEngine;

public class click_enable_chuabenhtric : MonoBehaviour
{
	public Sprite bieuhien;

	public Sprite bieuhienhoanthanh;

	public int intMuiten;

	public int intButton;

	public int intMouse;

	public controll_tricchuabenh controll;

	// The size a press pops back to, so a press mid-pop leaves it whole.
	private Vector3 scale;

	private void Start()
	{
		controll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_tricchuabenh>();
		scale = base.transform.localScale;
	}

	private void chamche()
	{
		// Zeroing all three controller values ends the step before the finished sprite is shown
		// and the scene change is queued.
		controll.intMuiten = 0;
		controll.intMouse = 0;
		controll.intButton = 0;
		base.gameObject.SetActive(true);
		Transform mat = GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat");
		mat.gameObject.SetActive(true);
		GameObject dau = GameObject.FindGameObjectWithTag("dau");
		dau.gameObject.GetComponent<SpriteRenderer>().sprite = bieuhienhoanthanh;
		// This gives a chain of 0.5 s wait, 2 s, then 1 s, so tric_an loads about 3.5 s after the
		// icon_4 click.
		Invoke("chamche1", 1f);
	}

	private void chamche1()
	{
		Application.LoadLevel("tric_an");
	}

	private IEnumerator WaitAndShoot()
	{
		base.transform.localScale = scale;
		iTween.ScaleFrom(base.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		yield return new WaitForSeconds(0.5f);
		Transform mat = GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat");
		mat.gameObject.SetActive(false);
		GameObject dau = GameObject.FindGameObjectWithTag("dau");
		dau.gameObject.GetComponent<SpriteRenderer>().sprite = bieuhien;
		// Only icon_4 ends the sequence; any other icon just hands its values to the controller.
		if (base.name == "icon_4")
		{
			Invoke("chamche", 2f);
		}
		base.gameObject.SetActive(false);
		controll.intMuiten = intMuiten;
		controll.intMouse = intMouse;
		controll.intButton = intButton;
	}

	private void OnMouseDown()
	{
		StartCoroutine(WaitAndShoot());
	}
}
