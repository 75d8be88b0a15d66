using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first-play guide's dark cover (UIManager._Guide) with a round spotlight cut out of it. Its
/// shader takes the spotlight as a centre and a radius; the stand-in has no shader, so they are
/// kept here.
/// </summary>
public class CircleShaderController : MonoBehaviour
{
    /// <summary>
    /// The spotlight's centre, in the canvas space of the target's transform.position.
    /// </summary>
    [HideInInspector]
    public Vector3 m_vt3Center;
    /// <summary>
    /// Half the target's diagonal, so the whole image is lit.
    /// </summary>
    [HideInInspector]
    public float m_fRadius;
    private Image m_imgTarget;

    /// <summary>
    /// Puts the spotlight on imgTarget and keeps it there while the target moves (a dialog that
    /// pops in scales it).
    /// </summary>
    public void SetGuideFocus(Image imgTarget)
    {
        m_imgTarget = imgTarget;
        LateUpdate();
    }

    void LateUpdate()
    {
        if (m_imgTarget == null)
        {
            return;
        }
        m_vt3Center = m_imgTarget.transform.position;
        RectTransform rt = m_imgTarget.GetComponent<RectTransform>();
        if (rt != null)
        {
            Vector3 vt3Scale = rt.lossyScale;
            m_fRadius = new Vector3(rt.sizeDelta.x * vt3Scale.x, rt.sizeDelta.y * vt3Scale.y, 0).magnitude / 2;
        }
    }
}
