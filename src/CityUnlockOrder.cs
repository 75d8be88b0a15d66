/*
 * Copies the parent renderer's sorting layer and order onto this renderer once at start, so both
 * draw at the same depth.
 */
using UnityEngine;

public class CityUnlockOrder : MonoBehaviour
{
    void Start()
    {
        Renderer parentRenderer = transform.parent.GetComponent<Renderer>();
        Renderer myRenderer = GetComponent<Renderer>();
        myRenderer.sortingOrder = parentRenderer.sortingOrder;
        myRenderer.sortingLayerID = parentRenderer.sortingLayerID;
    }
	void Update()
    {
        
    }
}
