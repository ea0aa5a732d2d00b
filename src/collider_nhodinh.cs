/*
 * Runs the shared countdown against control_trex_chamsocda, with this object's own name changing
 * the outcome. Each object tagged collisionName that stays in the trigger plays a sound and "kim",
 * loses its collider, and is finished one second later when count drops. At zero, complete either
 * copies the int settings or, for "collider_3", clears intMouse, shows icon_3 and runs chamche two
 * seconds later; "collider_4" and "collider_5" also reveal their own icons.
 */
using UnityEngine;

public class collider_nhodinh : MonoBehaviour {
	public Sprite moi;
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public control_trex_chamsocda control;
	
	public int intMuiten;
	public int intMouse;
	public int intButton;
	Collider2D other;
	public bool flag=true;
	
	
	// Use this for initialization
	void Start () 
	{
		
		control=GameObject.FindGameObjectWithTag("body").GetComponent<control_trex_chamsocda>();
		listObj=GameObject.FindGameObjectsWithTag(collisionName);
		count=listObj.Length;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(count==0)
		{			
			complete();
			
			
		}
		
	}
	void complete()
	{
		
		// These name checks are independent, so "collider_4" and "collider_5" both copy the
		// settings and then activate their icon.
		if(name!="collider_3")
		{
			control.intMouse=intMouse;
			control.intMuiten=intMuiten;
			control.intButton=intButton;
		}
		if(name=="collider_3")
		{
			control.intMouse=0;
			Transform icon=GameObject.Find("khung").transform.FindChild("icon1").transform.FindChild("icon_3").transform;
			icon.gameObject.SetActive(true);	
			// intMuiten and intButton are copied only when chamche runs after this delay; until
			// then intMouse stays 0.
			Invoke("chamche",2f);
		}
		if(name=="collider_4")
		{
			Transform icon=GameObject.Find("khung").transform.FindChild("icon2").transform.FindChild("icon_4").transform;
			icon.gameObject.SetActive(true);
		}
		if(name=="collider_5")
		{
			Transform icon=GameObject.Find("khung").transform.FindChild("icon2").transform.FindChild("icon_5").transform;
			icon.gameObject.SetActive(true);
		}
		
		
		
	}
	void chamche()
	{
		Transform pa=GameObject.Find("khung").transform;
		foreach(Transform child in pa)
    	{
    		if(child.name=="icon1")
    		{
    			iTween.FadeTo(child.gameObject,0,0);
    		}
    		else
    		{
    			iTween.FadeTo(child.gameObject,1,0);
    		}
    	}
    	control.intMuiten=intMuiten;
		control.intButton=intButton;	
	}
	
	
	
	void OnTriggerStay2D(Collider2D other)
	{	
		if(other.gameObject.tag==collisionName && flag)
		{
			gameObject.GetComponent <AudioSource>().Play();
			
			if(other.name=="dinh3")
			{
				control.intMuiten=0;
			}
			
			 
			transform.parent.gameObject.GetComponent <Animator>().Play("kim");
			
			Invoke("setEnable",1f);
			lb_drag.kt=false;
			flag=false;
			 other.gameObject.GetComponent <Collider2D>().enabled=false;
			this.other=other;
		}
	}
	public void setEnable()
	{

		if(flag==false)
		{

			flag=true;
			
			if(this!=null)
			{
				Animator anim=GetComponentInParent<Animator>();
			
				if(anim!=null)
				{
					anim.Play("dungyen");
					// Under "collider_3" the object keeps its sprite; every other name swaps in
					// moi.
					if(name!="collider_3")
					{
						other.gameObject.GetComponent <SpriteRenderer>().sprite=gameObject.GetComponent <collider_nhodinh>().moi;
					}
					
					
					
				}
				
			}
			
			 lb_drag.kt=true;
			 // Under "collider_4" the object's gravity scale is left unchanged; any other name
			 // sets it to 1 so it falls.
			 if(name!="collider_4")
			 {
			 	other.gameObject.GetComponent <Rigidbody2D>().gravityScale = 1;
			 }
			 
			 count--;
			
		
		}
	}
	
}
