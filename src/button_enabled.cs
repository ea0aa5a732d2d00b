/*
 * Clickable icon that pops, waits 0.5 s, hides the head's mat child and swaps the head sprite to
 * bieuhien. It then hides itself and copies its three ints into the controll_nhanvat on the
 * body-tagged object. For icon_2 and icon_4, a method scheduled 2 s later shows the icon again,
 * fades maskObj to opaque and writes fixed controller values.
 */
using System.Collections;
using UnityEngine;

public class button_enabled : MonoBehaviour
{
	public GameObject maskObj;

	public Sprite bieuhien;

	public int intMuiten;

	public int intButton;

	public int intMouse;

	public controll_nhanvat controll;

	// The size a press pops back to, so a press mid-pop leaves it whole.
	private Vector3 scale;

	private void Start()
	{
		controll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		scale = base.transform.localScale;
	}

	private void chamche()
	{
		iTween.FadeTo(maskObj.gameObject, 1f, 0f);
		base.gameObject.SetActive(true);
		controll.intMuiten = 3;
		controll.intButton = 3;
		controll.intMouse = 0;
	}

	private void chamche1()
	{
		iTween.FadeTo(maskObj.gameObject, 1f, 0f);
		base.gameObject.SetActive(true);
		controll.intMuiten = 3;
		// This differs from chamche only in intButton, 31 instead of 3, so the two icons leave the
		// controller in distinct states.
		controll.intButton = 31;
		controll.intMouse = 0;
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
		// Invoke is scheduled before the object is deactivated below, so the restore step is
		// queued while the object is still active.
		if (base.name == "icon_2")
		{
			Invoke("chamche", 2f);
		}
		if (base.name == "icon_4")
		{
			Invoke("chamche1", 2f);
		}
		base.gameObject.SetActive(false);
		// These writes run after the sprite swap, so the controller sees the new values once the
		// expression has changed.
		controll.intMuiten = intMuiten;
		controll.intMouse = intMouse;
		controll.intButton = intButton;
	}

	private void OnMouseDown()
	{
		StartCoroutine(WaitAndShoot());
	}
}
