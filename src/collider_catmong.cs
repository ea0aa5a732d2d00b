/*
 * Runs the same one-at-a-time countdown against controll_tricchuabenh. An object tagged
 * collisionName that stays in the trigger plays a sound and "kim" and loses its collider; one
 * second later it gets the moi sprite and gravity. When all counted objects are handled, complete
 * copies the int settings and activates "icon_3" under "khung".
 */
using UnityEngine;

public class collider_catmong : MonoBehaviour {
	public Sprite moi;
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
		
		control.intMuiten=intMuiten;
		control.intMouse=intMouse;
		control.intButton=intButton;
		Transform icon=GameObject.Find("khung").transform.FindChild("icon_3").transform;
		icon.gameObject.SetActive(true);
		
	}
	
	
	
	void OnTriggerStay2D(Collider2D other)
	{	
		if(other.gameObject.tag==collisionName && flag)
		{
			gameObject.GetComponent <AudioSource>().Play();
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
					// The sprite comes from this component's moi and is swapped only as "dungyen"
					// starts, after the "kim" animation.
					other.gameObject.GetComponent <SpriteRenderer>().sprite=gameObject.GetComponent <collider_catmong>().moi;
					other.gameObject.GetComponent <Rigidbody2D>().gravityScale = 1;
					
					if(other.name=="sung_1")
					{
						// intMuiten is zeroed only for the object named "sung_1", and only when a
						// parent Animator exists.
						control.intMuiten=0;
					}
				}
			}
			lb_drag.kt=true;
			count--;
		}
	}
	
}
