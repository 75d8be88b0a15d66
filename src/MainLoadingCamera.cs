using UnityEngine;

public class MainLoadingCamera : MonoBehaviour
{
    float devHeight = 19.2f;
    float devWidth = 10.8f;


    // Start is called before the first frame update
    void Start()
    {
        MatchScreen();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Same width fit as MainCamera: the size grows only when the screen is narrower than 10.8
    /// units wide.
    /// </summary>
    void MatchScreen()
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
