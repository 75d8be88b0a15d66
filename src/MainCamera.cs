/*
 * Fits the main orthographic camera to the screen and holds the current city name and the game's
 * sound-effect clips. Each Play method plays its clip at the camera's position, and most of them
 * skip playback when _bMuteSound is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainCamera : MonoBehaviour
{
    float devHeight = 19.2f;
    float devWidth = 10.8f;

    public string _NextCityName;

    /// <summary>
    /// MusicManager finds the current city's CityManager under an object with this name.
    /// </summary>
    public string _CurrentCityName = "city1";

    public AudioClip _Close;
    public AudioClip _DlgOpen;
    public AudioClip _SwitchChef;
    public AudioClip _Up;
    public AudioClip _Bo;
    public AudioClip _Belt;
    public AudioClip _Coin;
    public AudioClip _Chefup;
    public AudioClip _MakeFood;
    public AudioClip _Cityup;
    public AudioClip _Countdown;
    public AudioClip _Tip;

    public bool _bMuteSound = false;
    public bool _bMuteMusic = false;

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
    /// Widens the orthographic view so at least 10.8 world units fit across; the size is only ever
    /// increased. With size 9.6 on a 1080×2340 screen the ratio 0.4615 gives a width of 8.86, so
    /// the size becomes 10.8 / 0.923 ≈ 11.7.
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
    
    /// <summary>
    /// Plays the clip at the camera position unless _bMuteSound is set; most Play methods route
    /// through here.
    /// </summary>
    void AudioPlay(AudioClip clip)
    {
        if (!_bMuteSound)
        {
            AudioSource.PlayClipAtPoint(clip,transform.position);
        }
    }

    public void PlayAngryMan(Vector3 pos)
    {
        if (!_bMuteSound)
        {
        }
    }

    public void PlayAngryWoman(Vector3 pos)
    {
        if (!_bMuteSound)
        {
        }
    }

    public void PlayFullWoman(Vector3 pos)
    {
        if (!_bMuteSound)
        {
        }
    }

    public void PlayFull()
    {
        
    }

    public void PlayCountdown()
    {
        AudioPlay(_Countdown);
    }

    public void PlayCityup()
    {
        AudioPlay(_Cityup);
    }

    /// <summary>
    /// The make-food clip plays at volume 0.1 and the coin clip at 0.5, and both are still gated by
    /// _bMuteSound.
    /// </summary>
    public void PlayMakeFood()
    {
        if (!_bMuteSound)
        {
            AudioSource.PlayClipAtPoint(_MakeFood, transform.position,0.1f);
        }
    }

    public void PlayChefup()
    {
        AudioPlay(_Chefup);
    }

    public void PlayCoin()
    {
        if (!_bMuteSound)
        {
            AudioSource.PlayClipAtPoint(_Coin, transform.position,0.5f);
        }
    }

    public void PlayBelt()
    {
        AudioPlay(_Belt);
    }

    public void PlayBo()
    {
        AudioPlay(_Bo);
    }

    public void PlayClose()
    {
        AudioPlay(_Close);
    }

    public void PlayDlgOpen()
    {
        AudioPlay(_DlgOpen);
    }

    public void PlaySwitchChef()
    {
        AudioPlay(_SwitchChef);
    }

    public void PlayUp()
    {
        AudioPlay(_Up);
    }

    /// <summary>
    /// Plays at half volume without checking _bMuteSound.
    /// </summary>
    public void PlayTip()
    {
        AudioSource.PlayClipAtPoint(_Tip, transform.position, 0.5f);
    }
}
