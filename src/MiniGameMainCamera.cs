/*
 * Makes the mini game's orthographic camera show at least 10.8 world units across by enlarging
 * orthographicSize on narrow screens only, and on start mutes its AudioSource when
 * SceneParam.bMuteMusic is set.
 */
using UnityEngine;

public class MiniGameMainCamera : MonoBehaviour
{
    float devHeight = 19.2f;
    float devWidth = 10.8f;

    // Start is called before the first frame update
    void Start()
    {
        MatchScreen();
        GetComponent<AudioSource>().mute = SceneParam.bMuteMusic;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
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
