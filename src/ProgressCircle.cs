using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Fat head's countdown circle (FatHead/ProgressCircle): the image empties over _Seconds of
/// real time, and the Fat head goes once it is empty. A tapped Fat head is hidden by
/// UIManager.OnFatHead, and the circle stops with it.
/// </summary>
public class ProgressCircle : MonoBehaviour
{
    /// <summary>
    /// Seconds the Fat head stays untapped.
    /// </summary>
    public float _Seconds = 10;
    private bool m_bCounting = false;

    void Update()
    {
        if (!m_bCounting)
        {
            return;
        }

        // Unscaled, so the ad speed-up does not shorten it.
        Image img = GetComponent<Image>();
        img.fillAmount -= Time.unscaledDeltaTime / _Seconds;
        if (img.fillAmount <= 0)
        {
            img.fillAmount = 0;
            m_bCounting = false;
            GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>()._Fat.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the circle and starts it emptying.
    /// </summary>
    public void StartCountdown()
    {
        GetComponent<Image>().fillAmount = 1;
        m_bCounting = true;
    }
}
