/*
 * Applies the shared countdown to controll_tricchuabenh with a longer step. An object tagged
 * collisionName that stays in the trigger plays a sound and the parent's "nhothuocmat" animation,
 * fades to transparent over 1.5 seconds and loses its collider. Two seconds later setEnable plays
 * "dungyen", re-arms flag and decrements count; at zero, complete activates "icon_1" and copies
 * the int settings.
 */
using UnityEngine;

public class collider_nhothuoc : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public controll_tricchuabenh control;
	
	public int intMuiten;
	public int intMouse;
	public int intButton;
	Collider2D other;
	public bool flag=true;
	
	
	// Use this for initialization
	void Start () 
	{
		control=GameObject.FindGameObjectWithTag("body").GetComponent<controll_tricchuabenh>();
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
		Transform icon=GameObject.Find("khung").transform.FindChild("icon_1").transform;
		icon.gameObject.SetActive(true);		
		control.intMuiten=intMuiten;
		control.intMouse=intMouse;
		control.intButton=intButton;			
		
	}
	
	
	
	void OnTriggerStay2D(Collider2D other)
	{	
		
		if(other.gameObject.tag==collisionName && flag)
		{
			gameObject.GetComponent <AudioSource>().Play();
			transform.parent.gameObject.GetComponent <Animator>().Play("nhothuocmat");
			// The two-second delay outlasts the 1.5-second fade, so each object is fully faded
			// before the next one can trigger.
			Invoke("setEnable",2f);
			lb_drag.kt=false;
			flag=false;
			 other.gameObject.GetComponent <Collider2D>().enabled=false;
			iTween.FadeTo(other.gameObject,0f,1.5f);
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
					if(other.name=="thuocmat_1")
					{
						control.intMuiten=0;
					}
				}			
			}
			lb_drag.kt=true;
			count--;
			
		
		}
	}
}
