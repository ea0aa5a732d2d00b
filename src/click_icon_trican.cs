/*
 * Runs a four-step sequence on icons icon_1 to icon_4, each carrying this script, in a
 * click-then-unlock pattern. A click plays a sound, fades the icon to half alpha over 0.1 seconds,
 * disables its collider, hides its arrow under "muiten" and plays an animation on nv. Three
 * seconds later chamche1, chamche2 or chamche3 leaves only the next arrow shown and enables the
 * next icon's collider. The icon_4 click instead restores the "dau" children hidden by icon_1, and
 * five seconds later chamche loads "tric_choi". Invoke calls these methods by their string names.
 */
using UnityEngine;


public class click_icon_trican : MonoBehaviour {
public GameObject nv;
    void chamche()
    {
        Application.LoadLevel("tric_choi");
    }


    void chamche1()
    {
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
    /// <summary>
    /// The arrow update and the collider enable run in the reverse order from chamche1, but neither
    /// step reads the other's result.
    /// </summary>
    void chamche2()
    {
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
        Transform icon = GameObject.Find("khung").transform.FindChild("icon_3").transform;
        icon.gameObject.GetComponent<Collider2D>().enabled = true;
    }

    void chamche3()
    {
        Transform muiten = GameObject.Find("muiten").transform;
        foreach (Transform item in muiten)
        {
            if (item.name == "muiten4")
            {
                item.gameObject.SetActive(true);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
        Transform icon = GameObject.Find("khung").transform.FindChild("icon_4").transform;
        icon.gameObject.GetComponent<Collider2D>().enabled = true;
    }

	/// <summary>
	/// Each branch tests the clicked object's own name, so one handler serves all four icons; an
	/// object with any other name still gets the sound, the fade and the disabled collider but
	/// starts no step.
	/// </summary>
	void OnMouseDown() {
        gameObject.GetComponent<AudioSource>().Play();
        iTween.FadeTo(gameObject, 0.5f, 0.1f);
        gameObject.GetComponent<Collider2D>().enabled = false;
        if (name == "icon_1") {
            
            // Hiding the "dau" children here pairs with the icon_4 branch reactivating them, so
            // they stay off during the middle steps.
            Transform dau = GameObject.Find("dau").transform;
            foreach (Transform item in dau)
            {
                item.gameObject.SetActive(false);
            }
            nv.gameObject.GetComponent<Animator>().Play("andautay");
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
        if (name == "icon_2") {
            Transform muiten = GameObject.Find("muiten").transform;
            foreach (Transform item in muiten)
            {
                if (item.name == "muiten2")
                {
                    item.gameObject.SetActive(false);
                }
            }
            nv.gameObject.GetComponent<Animator>().Play("anbuoi");
            Invoke("chamche2",3f);
        }
        if (name == "icon_3" ) {
            Transform muiten = GameObject.Find("muiten").transform;
            foreach (Transform item in muiten)
            {
                if (item.name == "muiten3")
                {
                    item.gameObject.SetActive(false);
                }
            }
            nv.gameObject.GetComponent<Animator>().Play("anoi");
            Invoke("chamche3",3f);
        }
         if (name == "icon_4")
        {
            Transform dau = GameObject.Find("dau").transform;
            foreach (Transform item in dau)
            {
                item.gameObject.SetActive(true);
            }
            Transform muiten = GameObject.Find("muiten").transform;
            foreach (Transform item in muiten)
            {
                if (item.name == "muiten4")
                {
                    item.gameObject.SetActive(false);
                }
            }
            nv.gameObject.GetComponent<Animator>().Play("anthanhlong");
            // Waits five seconds rather than the three used between steps before chamche loads the
            // next scene.
            Invoke("chamche",5f);

        }
        
	}
}
