/*
 * Tracks two masks that each fade in steps as this object's trigger touches them, and fires a
 * one-time completion once both have taken countCollision hits. count1 and count2 count the hits
 * per mask and drop to -1 when that mask is done, while kt counts finished masks. When kt reaches
 * 2, complete shows icon_2 and copies intMuiten, intMouse and intButton into the
 * controll_tricchuabenh on the object tagged "body".
 */
using UnityEngine;

public class collider_2mask : MonoBehaviour {
	public Sprite bieuhien;
	public GameObject maskObj1,maskObj2;
    public int countCollision;
    public int kt;
    public Vector2 fromToFade1,fromToFade2;
    int count1 ,count2;
    float unitOpacity1,unitOpacity2;
    public controll_tricchuabenh coltroll;
    public int intMuiten,  intMouse, intButton;

    // Use this for initialization
    void Start()
    {
        coltroll=GameObject.FindGameObjectWithTag("body").GetComponent<controll_tricchuabenh>();
    }

    // Update is called once per frame
    void Update()
    {
        // While a mask has no hits, this block repeats every frame, re-enabling its collider,
        // resetting its value and recomputing the step; for example x=1, y=0 and countCollision=4
        // give a step of -0.25, so the third hit passes 0.25.
        if (count1 == 0)
        {
            maskObj1.GetComponent<Collider2D>().enabled=true;
            controll_nhanvat.MaskOpacity(maskObj1, fromToFade1.x, 0);
            unitOpacity1 = -(fromToFade1.x - fromToFade1.y) / countCollision;
        }
        if (count2 == 0)
        {
            maskObj2.GetComponent<Collider2D>().enabled=true;
            controll_nhanvat.MaskOpacity(maskObj2, fromToFade2.x, 0);
            unitOpacity2 = -(fromToFade2.x - fromToFade2.y) / countCollision;
        }
        if (count1==countCollision) {
            maskObj1.GetComponent<Collider2D>().enabled=false;
            kt++;
            count1=-1;
        }
        if (count2 == countCollision)
        {
            // Zeroes intMuiten as soon as the second mask finishes; complete then overwrites it
            // once both masks are done.
            coltroll.intMuiten = 0;
            maskObj2.GetComponent<Collider2D>().enabled = false;
            count2 = -1;
            kt++;
            
        }
       
        if (kt == 2) {
            
            complete();
            
        }
       
        
    }
    void complete()
    {
        Transform icon2 = GameObject.Find("khung").transform.FindChild("icon_2").transform;
        icon2.gameObject.SetActive(true);
        coltroll.intMuiten = intMuiten;
        coltroll.intMouse = intMouse;
        coltroll.intButton = intButton;
        
        // kt never reaches 2 again, so complete runs once and the -1 counts match no branch.
        kt = -1;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == maskObj1.name)
        {
            count1 ++;
            controll_nhanvat.MaskOpacity(maskObj1, fromToFade1.x + count1 * unitOpacity1, 0.5f);
        }
       
        if (other.gameObject.name == maskObj2.name)
        {
            count2++;
            controll_nhanvat.MaskOpacity(maskObj2, fromToFade2.x + count2 * unitOpacity2, 0.5f);
        }
    }
}
