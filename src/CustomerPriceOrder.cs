using UnityEngine;

public class CustomerPriceOrder : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Renderer parentRenderer = transform.parent.GetComponent<Renderer>();
        Renderer myRenderer = transform.GetComponent<Renderer>();
        // Copy the parent's layer and order so the price label draws at the same depth as its
        // parent, not behind it.
        myRenderer.sortingOrder = parentRenderer.sortingOrder;
        myRenderer.sortingLayerID = parentRenderer.sortingLayerID;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
