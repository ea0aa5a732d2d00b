/*
 * Drives a three-step feeding sequence on icons named icon_1, icon_2 and icon_3, each carrying
 * this script. A click plays the icon's sound, fades it to half alpha, disables its collider,
 * plays an animation on nv and hides its arrow under "muiten". Three seconds later an
 * Invoke-driven method enables the next icon's collider and leaves only the next arrow shown.
 * After icon_3 the children of "dau" come back, the "saukhian" sound plays and "choi_trex" loads
 * two seconds later. Invoke finds cc, chamche, chamche1 and chamche2 by their string names, so
 * renaming any of them means changing those strings too.
 */
using UnityEngine;

public class click_enabled_antrex : MonoBehaviour {

	public GameObject nv;

	// Use this for initialization
	void Start () {
	
	}

    void cc()
    {
        Application.LoadLevel("choi_trex");
    }

    /// <summary>
    /// Last step, run three seconds after the icon_3 click: it restores the "dau" children that the
    /// icon_1 click hid, then schedules cc.
    /// </summary>
    void chamche()
    {
        //dau
        Transform dau = GameObject.Find("dau").transform;
        foreach (Transform item in dau)
        {
            item.gameObject.SetActive(true);
        }
        GameObject end = GameObject.Find("saukhian");
        end.gameObject.GetComponent<AudioSource>().Play();

        Invoke("cc", 2.0f);
    }

    void chamche1()
    {
        // icon_2's collider is enabled only here, so icon_2 cannot be clicked until three seconds
        // after icon_1; chamche2 unlocks icon_3 the same way.
        Transform icon = GameObject.Find("khung").transform.FindChild("icon_2").transform;
        icon.gameObject.GetComponent<Collider2D>().enabled = true;
        Transform muiten = GameObject.Find("muiten").transform;
        foreach (Transform item in muiten)
        {
            if (item.name == "muiten2")
            {
                item.gameObject.SetActive(true);
            }
            else
            {

                item.gameObject.SetActive(false);
            }
        }
    }

    
    void chamche2()
    {
        Transform icon = GameObject.Find("khung").transform.FindChild("icon_3").transform;
        icon.gameObject.GetComponent<Collider2D>().enabled = true;
        Transform muiten = GameObject.Find("muiten").transform;
        foreach (Transform item in muiten)
        {
            if (item.name == "muiten3")
            {
                item.gameObject.SetActive(true);
            }
            else
            {

                item.gameObject.SetActive(false);
            }
        }
    }

    

    void OnMouseDown()
    {
        gameObject.GetComponent<AudioSource>().Play();
        iTween.FadeTo(gameObject, 0.5f, 0.5f);
        // Turning off its own collider stops a second click on the same icon from replaying the
        // animation and stacking another Invoke.
        gameObject.GetComponent<Collider2D>().enabled = false;
        if (name == "icon_1")
        {
           
            Transform dau = GameObject.Find("dau").transform;
            foreach (Transform item in dau)
            {
                item.gameObject.SetActive(false);
            }
            nv.gameObject.GetComponent<Animator>().Play("anxucxich");
            Invoke("chamche1", 3f);
            Transform muiten = GameObject.Find("muiten").transform;
            foreach (Transform item in muiten)
            {
                if (item.name == "muiten1")
                {
                    item.gameObject.SetActive(false);
                }
            }
            
        }
        if (name == "icon_2")
        {
            nv.gameObject.GetComponent<Animator>().Play("anthit");
            Invoke("chamche2", 3f);
            Transform muiten = GameObject.Find("muiten").transform;
            foreach (Transform item in muiten)
            {
                if (item.name == "muiten2")
                {
                    item.gameObject.SetActive(false);
                }
            }
            
        }
        if (name == "icon_3")
        {
            nv.gameObject.GetComponent<Animator>().Play("anthitga");
            Invoke("chamche", 3f);
            Transform muiten = GameObject.Find("muiten").transform;
            foreach (Transform item in muiten)
            {
                if (item.name == "muiten3")
                {
                    item.gameObject.SetActive(false);
                }
            }
        }
        

    }
}
