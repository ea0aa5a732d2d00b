/*
 * Fades a mask one step per touch by this trigger object, and once the touches reach
 * countCollision it runs a finishing step chosen by this object's name. It then hands the next
 * stage's arrow, button and mouse numbers to the controll_tric_tam on the object tagged "body".
 * Update sets the start opacity and step size while count is 0, and OnTriggerEnter2D raises count
 * and applies each step through the static controll_nhanvat.MaskOpacity.
 */
using UnityEngine;

public class collider_voihoasen : MonoBehaviour {


	public Sprite bieuhien;
	public GameObject maskObj;
	public int countCollision;
	public Vector2 fromToFade;

	int count;
	float unitOpacity;

	public controll_tric_tam coltroll;

	public int intMuiten;
	public int intMouse;
	public int intButton;
	// Use this for initialization
	void Start () {
	
 		coltroll=GameObject.FindGameObjectWithTag("body").GetComponent<controll_tric_tam>();
	}
	
	// Update is called once per frame
	void Update () {

		// Runs every frame until the first touch, snapping the mask to fromToFade.x and
		// recomputing the step; e.g. fromToFade (1, 0) with countCollision 4 gives a step of
		// -0.25.
		if(count==0){
			maskObj.GetComponent<Collider2D>().enabled=true;
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x,0f);
			unitOpacity=-(fromToFade.x-fromToFade.y)/countCollision;
		}

		if(count==5 && this.name=="mouse3"){
			Transform giaugoi = GameObject.Find("chau").transform.FindChild("mask").transform.FindChild("giaugoi").transform; 
			giaugoi.gameObject.SetActive(false);

		}

		if(count==countCollision){
			

			if(this.name=="collider1"){

				Transform icon_11=GameObject.Find("khung").transform.FindChild("icon_11").transform;
				iTween.FadeTo(icon_11.gameObject,1f,0f);

				GameObject nhac=GameObject.Find("nhacsaukhidungvoihoasen");
				nhac.gameObject.GetComponent<AudioSource>().Play();

			}
			if(this.name=="collider4"){

				Transform icon_11=GameObject.Find("khung").transform.FindChild("icon_11").transform;
				icon_11.gameObject.SetActive(true);

				GameObject nhac=GameObject.Find("nhacsaukhidungvoihoasen");
				nhac.gameObject.GetComponent<AudioSource>().Play();

			}

			if(this.name=="mouse3"){

				Transform icon_3=GameObject.Find("khung").transform.FindChild("icon_3").transform;
				icon_3.gameObject.SetActive(true);

			}
			if(this.name=="mouse5"){

				Transform icon_4=GameObject.Find("khung").transform.FindChild("icon_4").transform;
				icon_4.gameObject.SetActive(true);

				Transform mat=GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat").transform;
				mat.gameObject.SetActive(true);

				GameObject dau=GameObject.FindGameObjectWithTag("dau");
				dau.gameObject.GetComponent<SpriteRenderer>().sprite=bieuhien;

				Invoke("chamche",1f);

				

			}
			// This also sets countCollision to -1, which count can never equal because it only
			// grows from 0, so this branch runs once.
			complete();
		}



	}

	void chamche(){

		Application.LoadLevel("tric_chuabenh");


	}
	void complete(){

		coltroll.intMuiten=intMuiten;
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;

		countCollision=-1;
	}
	void OnTriggerEnter2D(Collider2D other) {

		// The mask is matched by name, not by reference; e.g. with a step of -0.25 from 1, the
		// second touch fades it to 0.5 over half a second.
		if(other.gameObject.name==maskObj.name){

			if(this.name=="mouse3" || this.name=="mouse5"){
				this.gameObject.GetComponent<AudioSource>().Play();
			}
			count++;
			
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x+(count*unitOpacity),0.5f);

		}

	}
}
