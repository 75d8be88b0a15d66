using UnityEngine;

public class Ground : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Falling food objects are named with their numeric food index, so only those are destroyed on
    /// contact; other colliders are left alone.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        
        if (int.TryParse(collision.name,out _))
        {
            Destroy(collision.gameObject);
        }
    }
}
