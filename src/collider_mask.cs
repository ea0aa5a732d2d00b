/*
 * Fades one mask in countCollision steps as this object's trigger touches it, with side effects
 * chosen by this object's name. At exactly five hits it hides the giaugoi, suatam or nuoc children
 * under "chau/mask", or, for collider7, shows the head's "mat" child and swaps the head sprite to
 * bieuhien. On the final hit complete passes intMuiten, intMouse and intButton to the
 * controll_nhanvat tagged "body" and reveals icons under "khung". For collider7 it also loads
 * "an_trex" one second later.
 */
using UnityEngine;

public class collider_mask : MonoBehaviour {
    public Sprite bieuhien;
    public GameObject maskObj;
    public int countCollision;
    public Vector2 fromToFade;
    int count;
    float unitOpacity;
    public controll_nhanvat coltroll;
    public int intMuiten, intMouse, intButton;

    // Use this for initialization
    void Start()
    {
        coltroll=GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
    }

    // Update is called once per frame
    void Update()
    {
        if (count == 0)
        {
            maskObj.GetComponent<Collider2D>().enabled=true;
            controll_nhanvat.MaskOpacity(maskObj, fromToFade.x, 0);
            // The int countCollision is promoted to float here, so fromToFade (0,1) with
            // countCollision 4 gives a step of +0.25 and a rising value.
            unitOpacity =-(fromToFade.x - fromToFade.y) / countCollision;
        }
        // This block runs on every frame that count stays at 5, not just once, so its SetActive
        // calls and the sprite swap repeat until the next hit.
        if (count == 5)
        {
            if (name == "mouse3")
            {
                Transform giaugoi = GameObject.Find("chau").transform.FindChild("mask").transform.FindChild("giaugoi").transform;
                giaugoi.gameObject.SetActive(false);
            }
            if (name == "mouse6")
            {
                Transform suatam = GameObject.Find("chau").transform.FindChild("mask").transform.FindChild("suatam").transform;
                suatam.gameObject.SetActive(false);

                Transform nuoc = GameObject.Find("chau").transform.FindChild("mask").transform.FindChild("nuoc").transform;
                nuoc.gameObject.SetActive(false);
            }
            if (name == "collider7")
            {
                Transform mat = GameObject.FindGameObjectWithTag("dau").transform.FindChild("mat").transform;
                mat.gameObject.SetActive(true);
                GameObject dau= GameObject.FindGameObjectWithTag("dau");
                dau.gameObject.GetComponent<SpriteRenderer>().sprite = bieuhien;
                
            }
        }
        if (count == countCollision)
        {
            complete();
        }
        
    }
    void chamche1()
    {
        Application.LoadLevel("an_trex");
    }
    void complete()
    {
        coltroll.intMuiten = intMuiten;
        coltroll.intMouse = intMouse;
        coltroll.intButton = intButton;
        // As in collider_khan, -1 stops count == countCollision from matching again, so the icon
        // reveals and the collider7 scene load happen once.
        countCollision = -1;
        if (name == "collider1")
        {
            Transform icon_11 = GameObject.Find("khung").transform.FindChild("icon_11").transform;
            // FadeTo with alpha 1 and time 0 makes the icon fully opaque at once, showing it
            // through alpha rather than SetActive.
            iTween.FadeTo(icon_11.gameObject, 1, 0);
            GameObject nhac= GameObject.Find("nhacsaukhidungvoihoasen");
            nhac.gameObject.GetComponent<AudioSource>().Play();
        }
        if (name == "collider4")
        {
            Transform icon_111 = GameObject.Find("khung").transform.FindChild("icon_111").transform;
            iTween.FadeTo(icon_111.gameObject, 1, 0);
            GameObject nhac = GameObject.Find("nhacsaukhidungvoihoasen");
            nhac.gameObject.GetComponent<AudioSource>().Play();
           
        }
        if (name == "mouse3") {
            Transform icon_31 = GameObject.Find("khung").transform.FindChild("icon_31").transform;
            iTween.FadeTo(icon_31.gameObject, 1, 0);
        }
        if (name == "mouse6")
        {
            Transform icon_3 = GameObject.Find("khung").transform.FindChild("icon_3").transform;
            icon_3.gameObject.SetActive(true);
            Transform icon_111 = GameObject.Find("khung").transform.FindChild("icon_111").transform;
            iTween.FadeTo(icon_111.gameObject, 1, 0);
        }
        if (name == "collider7")
        {
            Transform icon_111 = GameObject.Find("khung").transform.FindChild("icon_111").transform;
            icon_111.gameObject.SetActive(true);
            Invoke("chamche1",1f);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == maskObj.name)
        {
            // Only mouse3 and mouse6 play a sound on each hit; every name still advances count.
            if (name == "mouse3" || name == "mouse6") {
                gameObject.GetComponent<AudioSource>().Play();
            }
            count++;
            controll_nhanvat.MaskOpacity(maskObj, fromToFade.x + count * unitOpacity, 0.5f);
        }
    }
}
