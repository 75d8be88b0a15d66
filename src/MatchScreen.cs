using UnityEngine;

public class MatchScreen : MonoBehaviour
{
    float devHeight = 19.2f;
    float devWidth = 10.8f;

    // Start is called before the first frame update
    void Start()
    {
        Match();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Same width fit: the orthographic size grows only when the design width of 10.8 would be cut
    /// off.
    /// </summary>
    void Match()
    {
        float orthographicSize = GetComponent<Camera>().orthographicSize;
        float fScreenWHRatio = Screen.width * 1.0f / Screen.height;
        if (orthographicSize * 2 * fScreenWHRatio < devWidth)
        {
            orthographicSize = devWidth / (2 * fScreenWHRatio);
            GetComponent<Camera>().orthographicSize = orthographicSize;
        }
    }
}
