using UnityEngine;

public class CustomerPriceOrder : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Renderer renderer = transform.parent.GetComponent<Renderer>();
        Renderer renderer2 = transform.GetComponent<Renderer>();
        // Copy the parent's layer and order so the price label draws at the same depth as its
        // parent, not behind it.
        renderer2.sortingOrder = renderer.sortingOrder;
        renderer2.sortingLayerID = renderer.sortingLayerID;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
