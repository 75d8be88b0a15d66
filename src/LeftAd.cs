using LitJson;
using UnityEngine;

public class LeftAd : MonoBehaviour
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
    /// Forwards the reminder stop to the UIManager found by tag; that tagged object must exist.
    /// </summary>
    public void StopLeftAdReminder()
    {
        GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().StopLeftAdReminder();
    }
}
