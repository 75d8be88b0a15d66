using UnityEngine;

/// <summary>
/// The settings dialog (Canvas/DlgSetting): for music and for sound, shows the one button that
/// fits the state SceneParam holds. BtnMusicOn shows while the music plays and is wired to
/// UIManager.OnOpenMusic, which mutes it; BtnMusicOff shows while it is muted and is wired to
/// OnCloseMusic, which plays it again. BtnSoundOn and BtnSoundOff likewise, to OnOpenSound and
/// OnCloseSound.
/// </summary>
public class Setting : MonoBehaviour
{
    void OnEnable()
    {
        SetBtns();
    }

    public void SetBtns()
    {
        Comm.GetBrother(transform, "BtnMusicOn").gameObject.SetActive(!SceneParam.bMuteMusic);
        Comm.GetBrother(transform, "BtnMusicOff").gameObject.SetActive(SceneParam.bMuteMusic);
        Comm.GetBrother(transform, "BtnSoundOn").gameObject.SetActive(!SceneParam.bMuteSound);
        Comm.GetBrother(transform, "BtnSoundOff").gameObject.SetActive(SceneParam.bMuteSound);
    }
}
