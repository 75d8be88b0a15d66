using UnityEngine;

public class MiniFatMusicManager : MonoBehaviour
{
    public AudioClip _Click;
    public AudioClip _Calc;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Play(AudioClip clip)
    {
        if (!SceneParam.bMuteSound)
        {
            AudioSource.PlayClipAtPoint(clip, transform.position);
        }
    }

    public void PlayClick()
    {
        Play(_Click);
    }

    /// <summary>
    /// The tally sound plays at half volume.
    /// </summary>
    public void PlayCalc()
    {
        if (!SceneParam.bMuteSound)
        {
            AudioSource.PlayClipAtPoint(_Calc, transform.position, 0.5f);
        }
    }
}
