/*
 * Drags the object with the mouse while the static kt is true, keeping the grab offset so the
 * object doesn't jump to the cursor.
 */
using UnityEngine;

public class lb_drag : MonoBehaviour {

    #region Private Variables
    private Vector3 screenPoint;
    private Vector3 offset;
	public static bool kt=true;
    #endregion
    
    #region UI Methods
    void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);

        // Offset from the cursor's world point, taken at the object's own screen depth; adding it
        // back during the drag keeps the grab point fixed.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
		if(kt)
		{
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
       transform.position =curPosition;
		}
     
    }
    #endregion

}
