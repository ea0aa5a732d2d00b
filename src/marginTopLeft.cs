using UnityEngine;

/// <summary>
/// This script will automatically set its position to 'marginTop' and 'marginLeft'.
/// </summary>
public class marginTopLeft : MonoBehaviour
{
    public float marginTop;
    public float marginLeft;
	public static bool zooming=false;
    float itemWidth;
    float itemHeight;
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

		// While zooming is set, the object keeps its position.
		if(!zooming)
		{
        // Margins are world units measured in from the viewport's top-left corner.
        transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).x + itemWidth + marginLeft,
                                    Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).y - marginTop);
		}

    }
}
