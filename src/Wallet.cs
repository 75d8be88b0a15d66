using UnityEngine;
using DG.Tweening;
public class Wallet : MonoBehaviour
{
    Animator m_ani;
    void Start()
    {
        m_ani = GetComponent<Animator>();
    }

    void Update()
    {
        
    }

    public void ShakeWallet()
    {
        // Stop a shake still running, so its completion cannot kill this one, and reset so each
        // shake starts from zero, not a previous shake's leftover angle.
        transform.GetChild(0).DOKill(false);
        transform.GetChild(0).eulerAngles = new Vector3(0,0,0);
        // Shakes only around z, for two seconds.
        transform.GetChild(0).DOShakeRotation(2, new Vector3(0, 0, 50), 10, 90).OnComplete(() =>
        {
            transform.GetChild(0).DOKill(false);
        });
    }

    public void StopShakeWallet()
    {
        m_ani.SetBool("bShake", false);
    }
}
