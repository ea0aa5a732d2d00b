/*
 * Fades a single mask in countCollision equal steps as this object's trigger touches it, playing
 * this object's sound on each hit. On the final hit complete hands intMuiten, intMouse and
 * intButton to the control_trex_chamsocda on the object tagged "body". For mouse1, mouse2 or
 * mouse6 it also activates the matching icon under "khung".
 */
using UnityEngine;

public class collider_khan : MonoBehaviour {
    public GameObject maskObj;
    public int countCollision;
    public Vector2 fromToFade;
    int count;
    float unitOpacity;
    public control_trex_chamsocda coltroll;
    public int intMuiten, intMouse, intButton;

    // Use this for initialization
    void Start()
    {
        coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<control_trex_chamsocda>();
    }

    // Update is called once per frame
    void Update()
    {
        if (count == 0)
        {
            maskObj.GetComponent<Collider2D>().enabled = true;
            controll_nhanvat.MaskOpacity(maskObj, fromToFade.x, 0);
            unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
        }
        if (count == countCollision)
        {
            complete();
        }
    }
    void complete()
    {
        coltroll.intMuiten = intMuiten;
        coltroll.intMouse = intMouse;
        coltroll.intButton = intButton;
        // Because count only grows, setting countCollision to -1 keeps count == countCollision
        // false from then on, so complete runs once. Update recomputes unitOpacity only while
        // count is 0, so the -1 never enters the step.
        countCollision = -1;
        if (name == "mouse1")
        {
            Transform icon_1 = GameObject.Find("khung").transform.FindChild("icon1").transform.FindChild("icon_1").transform;
            icon_1.gameObject.SetActive(true);
        }
        if (name == "mouse2")
        {
            Transform icon_2 = GameObject.Find("khung").transform.FindChild("icon1").transform.FindChild("icon_2").transform;
            icon_2.gameObject.SetActive(true);
        }
        if (name == "mouse6")
        {
            Transform icon_6 = GameObject.Find("khung").transform.FindChild("icon2").transform.FindChild("icon_6").transform;
            icon_6.gameObject.SetActive(true);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == maskObj.name)
        {
            gameObject.GetComponent<AudioSource>().Play();
            count++;
            controll_nhanvat.MaskOpacity(maskObj, fromToFade.x + count * unitOpacity, 0.5f);
        }
    }
}
