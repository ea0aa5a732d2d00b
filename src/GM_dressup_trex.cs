/*
 * Each frame, reads the static page and itemNumber and, under the object tagged nhanvat, shows
 * only the child named page_itemNumber in the group named by page, hiding its siblings. Any other
 * page value, including empty, hides the children of all three groups. Each pass writes the
 * handled group's child count to icon_dressup_trex.total.
 */
using UnityEngine;

public class GM_dressup_trex : MonoBehaviour
{
	public static string page;

	public static string itemNumber;

	private void Start()
	{
		Distroydressup();
	}

	private void Update()
	{
		changeMakeup();
	}

	private void Distroydressup()
	{
		setActiveMakeup("kinh", false, null);
		setActiveMakeup("ao", false, null);
		setActiveMakeup("daychuyen", false, null);
	}

	private void setActiveMakeup(string itemName, bool active, string number)
	{
		int count = 0;
		Transform group = GameObject.FindGameObjectWithTag("nhanvat").transform.FindChild(itemName);
		foreach (Transform item in group)
		{
			// With a null number, the compared name is the group name plus an underscore, so
			// normally every child gets the active argument.
			if (itemName + '_' + number != item.gameObject.name)
			{
				item.gameObject.SetActive(active);
			}
			else
			{
				item.gameObject.SetActive(true);
			}
			count++;
		}
		icon_dressup_trex.total = count;
	}

	private void changeMakeup()
	{
		switch (page)
		{
		case "kinh":
			Kinh();
			break;
		case "daychuyen":
			DayChuyen();
			break;
		case "ao":
			Ao();
			break;
		default:
			Distroydressup();
			break;
		}
	}

	private void Kinh()
	{
		setActiveMakeup("kinh", false, itemNumber);
	}

	private void Ao()
	{
		setActiveMakeup("ao", false, itemNumber);
	}

	private void DayChuyen()
	{
		setActiveMakeup("daychuyen", false, itemNumber);
	}
}
