/*
 * A button that swaps its sprite to Show, once, after Load_buttonScenes.kt becomes 2. Each press
 * plays nhacnen1's sound, then a 0.5 s pop runs. next_dressuotrex or next_dressuotric, while kt is
 * 1, loads Scene1 and carries trex or tric across the load, faded out. Any other case shows both
 * trex and tric at fixed positions and 0.65 scale, keeps them across loading the show level, and
 * destroys nhacnen1 and music.
 */
using UnityEngine;
using System.Collections;

public class show : MonoBehaviour {
	public Sprite Show;
	public bool kt =false;
	// Use this for initialization

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Load_buttonScenes.kt==2)
		{
          if(kt==false)
		   {
		 GetComponent<SpriteRenderer>().sprite = Show;
		// The kt field makes the sprite swap happen only on the first frame the condition holds.
		kt=true;
		   }
		}
		
	}
	IEnumerator WaitAndShoot()
	{
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0.0f),0.2f);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene1");
		GameObject trex = GameObject.Find("trex");
		DontDestroyOnLoad(trex);
		iTween.FadeTo(trex.gameObject,0,0);
		
	}
	
	IEnumerator WaitAndShoot1()
	{
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0.0f),0.2f);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene1");
		GameObject tric = GameObject.Find("tric");
		DontDestroyOnLoad(tric);
		iTween.FadeTo(tric.gameObject,0,0);
		
		
	}
	
	
	IEnumerator WaitAndShoot2()
	{

	
		
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0.0f),0.2f);
		yield return new WaitForSeconds(0.5f);
		
	
		
		GameObject trex = GameObject.Find("trex");
		DontDestroyOnLoad(trex);
		
		iTween.FadeTo(trex.gameObject,1,0);
		
		iTween.MoveTo(trex.gameObject,new Vector3(-3.34f,-6.83f,0),0);
		iTween.ScaleTo(trex.gameObject,new Vector3(0.65f,0.65f,0.65f),0);
		Application.LoadLevel("show");
		GameObject tric = GameObject.Find("tric");
		DontDestroyOnLoad(tric);
		iTween.ScaleTo(tric.gameObject,new Vector3(0.65f,0.65f,0.65f),0);
		iTween.MoveTo(tric.gameObject,new Vector3(5.15f,-4.98f,0),0);
		iTween.FadeTo(tric.gameObject,1,0);
		GameObject nhacnen1 = GameObject.Find("nhacnen1");
		Destroy(nhacnen1);
		GameObject music = GameObject.Find("music");
		Destroy(music);

		
	}
	void OnMouseDown()
	{

		GameObject nhacnen1 = GameObject.Find("nhacnen1");
		nhacnen1.gameObject.GetComponent<AudioSource>().Play();
		// Only the trex and tric next buttons take the single-character paths, and only while
		// Load_buttonScenes.kt is 1; any other name or kt value falls through to WaitAndShoot2.
		if(name=="next_dressuotrex" && Load_buttonScenes.kt==1){
			
			StartCoroutine(WaitAndShoot());
		}
		else
			if(name=="next_dressuotric" && Load_buttonScenes.kt==1)
		  {
			
			StartCoroutine(WaitAndShoot1());
		}
			else
			{
			StartCoroutine(WaitAndShoot2());
		}
		
				
		}
	
	}
