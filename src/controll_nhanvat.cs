using UnityEngine;

public class controll_nhanvat : MonoBehaviour {


	public static GameObject[] listButton;
	public static GameObject[] listMouse;
	public static GameObject[] listMask;
	public static GameObject[] listMuiten;

	public int intMuiten;
	public int intButton;
	public int intMouse;

	// Use this for initialization
	void Start () {

		// Tag lookups only find active objects, so tagged objects must be active at load. The
		// lists are static, so the last controller to start fills them.
		listButton = GameObject.FindGameObjectsWithTag("Button");
		listMask=GameObject.FindGameObjectsWithTag("Mask");
		listMouse= GameObject.FindGameObjectsWithTag("Mouse");
		listMuiten=GameObject.FindGameObjectsWithTag("Muiten");

		foreach (GameObject button in listButton)
		{
			button.GetComponent<Collider2D>().enabled=false;
		}
		foreach (GameObject a in listMouse)
		{
			a.SetActive(false);

		}
		foreach (GameObject a in listMuiten)
		{
			a.SetActive(false);

		}
		foreach (GameObject a in listMask)
		{
			MaskOpacity(a,0,0);

		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Every frame, only the arrow, button collider and pointer named with the current numbers
		// stay on. A number that matches no name turns that group off.
		foreach (GameObject a in listMuiten)
		{
			if("muiten"+intMuiten==a.name){

				a.SetActive(true);

			}else{
				a.SetActive(false);
			}

		}
		foreach (GameObject button in listButton)
		{
			if(button.name=="icon_"+intButton){
				button.GetComponent<Collider2D>().enabled=true;
			}else{
				button.GetComponent<Collider2D>().enabled=false;
			}
		}
		foreach(GameObject a in listMouse){
			if("mouse"+intMouse==a.name){
				a.SetActive(true);

			}else{
				a.SetActive(false);
			}
		}


	}

	public static void MaskOpacity(GameObject obj,float value,float time){

		
			iTween.FadeTo(obj,value,time);

		

	}
}
