/*
 * Holds the current stage as three numbers and, each frame, shows only the arrow, mouse and
 * clickable button whose names carry those numbers. Start first gathers the tagged objects into
 * static arrays, disables them all and fades the masks to 0. Its static MaskOpacity is the fade
 * helper that collider_voihoasen calls.
 */
using UnityEngine;

public class controll_nhanvat : MonoBehaviour {


	/// <summary>
	/// Static, so every instance shares these arrays, and a later Start replaces the earlier lists.
	/// </summary>
	public static GameObject[] listButton;
	public static GameObject[] listMouse;
	public static GameObject[] listMask;
	public static GameObject[] listMuiten;

	public int intMuiten;
	public int intButton;
	public int intMouse;

	// Use this for initialization
	void Start () {

		listButton = GameObject.FindGameObjectsWithTag("Button");
		listMask=GameObject.FindGameObjectsWithTag("Mask");
		listMouse= GameObject.FindGameObjectsWithTag("Mouse");
		listMuiten=GameObject.FindGameObjectsWithTag("Muiten");

		foreach (GameObject button in listButton)
		{
			button.GetComponent<Collider2D>().enabled=false;
		}
		foreach (GameObject mouse in listMouse)
		{
			mouse.SetActive(false);

		}
		foreach (GameObject muiten in listMuiten)
		{
			muiten.SetActive(false);

		}
		foreach (GameObject mask in listMask)
		{
			MaskOpacity(mask,0,0);

		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		foreach (GameObject muiten in listMuiten)
		{
			if("muiten"+intMuiten==muiten.name){

				muiten.SetActive(true);

			}else{
				muiten.SetActive(false);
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
		foreach(GameObject mouse in listMouse){
			if("mouse"+intMouse==mouse.name){
				mouse.SetActive(true);

			}else{
				mouse.SetActive(false);
			}
		}


	}

	/// <summary>
	/// iTween.FadeTo moves obj's alpha toward value over time seconds; Start passes 0 to hide masks
	/// at once.
	/// </summary>
	public static void MaskOpacity(GameObject obj,float value,float time){

		
			iTween.FadeTo(obj,value,time);

		

	}
}
