/*
 * Counts the scene objects tagged with collisionName and, whenever one of them stays in this
 * trigger while flag is true, plays a sound and the parent's "kim" animation, disables that
 * object's collider and sets lb_drag.kt false. One second later setEnable re-arms flag, plays
 * "dungyen", sets the object's gravity to 1, restores lb_drag.kt and decrements count. Once count
 * reaches zero, Update copies the three int settings to the controll_tric_tam found on the "body"
 * tag, on every frame from then on.
 */
using UnityEngine;

public class collider_bantay : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public controll_tric_tam control;
	
	public int intMuiten;
	public int intMouse;
	public int intButton;
	Collider2D other;
	public bool flag=true;
	
	
	// Use this for initialization
	void Start () 
	{
		control=GameObject.FindGameObjectWithTag("body").GetComponent<controll_tric_tam>();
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
		
		control.intMuiten=intMuiten;
		control.intMouse=intMouse;
		control.intButton=intButton;
		
		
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
	}
	
	
	void OnTriggerStay2D(Collider2D other)
	{	
		if(other.gameObject.tag==collisionName && flag)
		{
			gameObject.GetComponent <AudioSource>().Play();
			
			if(other.name=="recay_0")
			{
				control.intMuiten=0;
			}
			
			 
			transform.parent.gameObject.GetComponent <Animator>().Play("kim");
			
			// flag stays false until this delayed call, so only one object is handled per second
			// and a second object touching the trigger meanwhile is ignored.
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
					other.gameObject.GetComponent <Rigidbody2D>().gravityScale = 1;
				}
				
			}
			
			 lb_drag.kt=true;
			 count--;
			
		
		}
	}
}
