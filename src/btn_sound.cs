/*
 * Clicking the object named music toggles the static musicPause flag and global audio pause. The
 * icon is faded to 0.3 alpha while paused and back to full alpha when audio resumes. Because the
 * flag is static, it keeps its value across scene loads.
 */
using UnityEngine;

public class btn_sound : MonoBehaviour
{
	public static bool musicPause;

	private void Start()
	{
		if (base.name == "music" && !musicPause)
		{
			AudioListener.pause = musicPause;
		}
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		if (base.name != "music")
		{
			return;
		}
		iTween.FadeTo(base.gameObject, 1f, 0.2f);
		musicPause = !musicPause;
		if (!musicPause)
		{
			AudioListener.pause = musicPause;
			return;
		}
		AudioListener.pause = musicPause;
		iTween.FadeTo(base.gameObject, 0.3f, 0.2f);
	}
}
