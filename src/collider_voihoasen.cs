using UnityEngine;

/// <summary>
/// Counts mask hits, fades the mask one step per hit and hands the next step to the body controller
/// after countCollision hits.
/// </summary>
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

		// Runs every frame until the first hit, so the mask starts at fromToFade.x. countCollision
		// must be above zero.
		if(count==0){
			maskObj.GetComponent<Collider2D>().enabled=true;
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x,0f);
			// Step per hit. For example, 1 to 0 over 10 hits gives -0.1, so the mask reaches
			// fromToFade.y on the last hit.
			unitOpacity=-(fromToFade.x-fromToFade.y)/countCollision;
		}

		if(count==5 && this.name=="mouse3"){
			Transform chg = GameObject.Find("chau").transform.FindChild("mask").transform.FindChild("giaugoi").transform; 
			chg.gameObject.SetActive(false);

		}

		if(count==countCollision){
			

			if(this.name=="collider1"){

				Transform b=GameObject.Find("khung").transform.FindChild("icon_11").transform;
				iTween.FadeTo(b.gameObject,1f,0f);

				GameObject c=GameObject.Find("nhacsaukhidungvoihoasen");
				c.gameObject.GetComponent<AudioSource>().Play();

			}
			if(this.name=="collider4"){

				Transform a=GameObject.Find("khung").transform.FindChild("icon_11").transform;
				a.gameObject.SetActive(true);

				GameObject c=GameObject.Find("nhacsaukhidungvoihoasen");
				c.gameObject.GetComponent<AudioSource>().Play();

			}

			if(this.name=="mouse3"){

				Transform a=GameObject.Find("khung").transform.FindChild("icon_3").transform;
				a.gameObject.SetActive(true);

			}
			if(this.name=="mouse5"){

				Transform a=GameObject.Find("khung").transform.FindChild("icon_4").transform;
				a.gameObject.SetActive(true);

				Transform b=GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat").transform;
				b.gameObject.SetActive(true);

				GameObject e=GameObject.FindGameObjectWithTag("dau");
				e.gameObject.GetComponent<SpriteRenderer>().sprite=bieuhien;

				// complete() below runs right away, and the scene loads a second later.
				Invoke("chamche",1f);

				

			}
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

		// count never goes negative, so -1 stops the finish block from running again.
		countCollision=-1;
	}
	void OnTriggerEnter2D(Collider2D other) {

		// Hits are matched by name, so any object with the mask's name counts.
		if(other.gameObject.name==maskObj.name){

			if(this.name=="mouse3" || this.name=="mouse5"){
				this.gameObject.GetComponent<AudioSource>().Play();
			}
			count++;
			
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x+(count*unitOpacity),0.5f);

		}

	}
}
