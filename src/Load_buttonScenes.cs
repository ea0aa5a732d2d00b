/*
 * Scene-navigation button whose action is chosen by its GameObject name. A click disables its own
 * collider, then a coroutine plays a 0.2 s pop from half size, waits 0.5 s and loads a scene. Some
 * actions go through Invoke for an extra 1 s delay. The play action keeps the music objects across
 * loads. Replay resets the static dressup and loader state and destroys those kept objects.
 */
using System;
using System.Collections;
using UnityEngine;

public class Load_buttonScenes : MonoBehaviour
{
	public string NAME;

	public static int kt;

	private void Start()
	{
		// The switch in OnMouseDown reads this cached name, so a name that matches no case only
		// disables the collider.
		NAME = base.name;
	}

	private void Update()
	{
	}

	private IEnumerator WaitAndShoot()
	{
		iTween.ScaleFrom(base.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		// The 0.5 s wait lets the 0.2 s pop finish before the scene changes.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene1");
	}

	private void chamche()
	{
		Application.LoadLevel("chamsocda_trex");
	}

	private void chamche1()
	{
		Application.LoadLevel("tric_chamsocda");
	}

	private IEnumerator WaitAndShoot1()
	{
		iTween.ScaleFrom(base.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		yield return new WaitForSeconds(0.5f);
		// Invoke calls by method name, so for play1 the total delay is 0.5 s plus 1 s before
		// chamsocda_trex loads.
		Invoke("chamche", 1f);
	}

	private IEnumerator WaitAndShoot2()
	{
		iTween.ScaleFrom(base.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		yield return new WaitForSeconds(0.5f);
		Invoke("chamche1", 1f);
	}

	private IEnumerator WaitAndShoot3()
	{
		iTween.ScaleFrom(base.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("dressup_trex");
	}

	private IEnumerator WaitAndShoot4()
	{
		iTween.ScaleFrom(base.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("dressup_tric");
	}

	private IEnumerator WaitAndShoot5()
	{
		iTween.ScaleFrom(base.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		yield return new WaitForSeconds(0.5f);
		// An empty page sends both dressup managers to their default branch, so the next dressup
		// scene starts with every group hidden.
		GM_dressup.page = string.Empty;
		GM_dressup.itemNumber = string.Empty;
		icon_dressup.total = 1;
		GM_dressup_trex.page = string.Empty;
		GM_dressup_trex.itemNumber = string.Empty;
		icon_dressup_trex.total = 1;
		// The level change takes effect at the end of the frame, so the lines below still run and
		// can destroy the objects kept alive by DontDestroyOnLoad.
		Application.LoadLevel("intro");
		kt = 0;
		load_level.kt = false;
		load_level.kt1 = true;
		GameObject music = GameObject.Find("music");
		UnityEngine.Object.Destroy(music);
		GameObject nhacnen = GameObject.Find("nhacnen1");
		UnityEngine.Object.Destroy(nhacnen);
		GameObject tric = GameObject.Find("tric");
		UnityEngine.Object.Destroy(tric);
		GameObject trex = GameObject.Find("trex");
		UnityEngine.Object.Destroy(trex);
		load_level.kt = false;
		load_level.kt1 = true;
		load_nv.kt1 = false;
		load_nv.kt2 = false;
	}

	private void OnMouseDown()
	{
		// Disabling the collider first stops a second click from starting another coroutine and
		// load.
		base.gameObject.GetComponent<Collider2D>().enabled = false;
		switch (NAME)
		{
		case "play":
		{
			StartCoroutine(WaitAndShoot());
			GameObject music = GameObject.Find("music");
			// These survive the Scene1 load and stay alive until replay destroys them.
			UnityEngine.Object.DontDestroyOnLoad(music);
			GameObject nhacnen = GameObject.Find("nhacnen1");
			UnityEngine.Object.DontDestroyOnLoad(nhacnen);
			break;
		}
		case "play1":
		{
			base.gameObject.GetComponent<AudioSource>().Play();
			StartCoroutine(WaitAndShoot1());
			GameObject nhacnen = GameObject.Find("nhacnen1");
			nhacnen.gameObject.GetComponent<AudioSource>().Pause();
			// Disabling the other play button lets only one of play1 and play2 be chosen; kt
			// counts these presses.
			Transform play2 = GameObject.Find("Scene2").transform.FindChild("play2");
			play2.gameObject.GetComponent<Collider2D>().enabled = false;
			kt++;
			break;
		}
		case "play2":
		{
			base.gameObject.GetComponent<AudioSource>().Play();
			GameObject nhacnen = GameObject.Find("nhacnen1");
			nhacnen.gameObject.GetComponent<AudioSource>().Pause();
			Transform play1 = GameObject.Find("Scene2").transform.FindChild("play1");
			play1.gameObject.GetComponent<Collider2D>().enabled = false;
			kt++;
			StartCoroutine(WaitAndShoot2());
			break;
		}
		case "next_choitrex":
			StartCoroutine(WaitAndShoot3());
			break;
		case "next_tric_choi":
			StartCoroutine(WaitAndShoot4());
			break;
		case "replay":
			StartCoroutine(WaitAndShoot5());
			break;
		}
	}
}
