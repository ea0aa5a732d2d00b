/*
 * Each frame, reads the static page and itemNumber set by other scripts and, under the object
 * tagged nhanvat_tric, shows only the child named page_itemNumber in the group named by page,
 * hiding its siblings. Any other page value, including empty, hides the children of all three
 * groups. Each pass stores the handled group's child count in icon_dressup.total.
 */
using UnityEngine;

public class GM_dressup : MonoBehaviour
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
		Transform group = GameObject.FindGameObjectWithTag("nhanvat_tric").transform.FindChild(itemName);
		foreach (Transform item in group)
		{
			// Children match by exact name: group ao with number 2 leaves only ao_2 visible, and
			// the others take the active argument.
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
		icon_dressup.total = count;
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
