using UnityEngine;

public class icon_dressup_trex : MonoBehaviour {

	static public int total=1;
	public int n;

	// Use this for initialization
	void Start () {
		total = 0;
	}
	
	void OnMouseDown()
	{
		// The page is the second '_'-separated part of the object name, so "icon_hat_2" gives
		// "hat"; a name without '_' throws.
		string[] words = gameObject.name.Split('_');
		Debug.Log(words[1]);
		
		GM_dressup_trex.page = words[1].Trim();
		
		// n wraps to 0 once it reaches the shared static total.
		if(n>= total)
		{
			n = 0;
		}
		GM_dressup_trex.itemNumber = n.ToString();

		n ++;
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
