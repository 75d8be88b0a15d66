/*
 * Plays a pop-in animation each time the object is enabled. The scale starts at 0.9, grows past
 * the scale captured in Awake, shrinks back, then snaps to that scale. Update runs Enlarge and
 * then Lessen each frame, and Enlarge hands over to Lessen through the two flags.
 */
using UnityEngine;

public class DlgEffect : MonoBehaviour
{
    public float _MinValue = 0f;
    public float m_max;
    public float m_min;
    public float _Speed = 3f;
    public float _LessenSpeed = 0.5f;
    public float _MaxValue = 0.1f;
    private Vector3 m_origin;
    private bool m_bEnlarge = false;
    private bool m_bLessen = false;

    private void Awake()
    {
        // This must run before the next line, so m_origin keeps the starting scale rather than
        // 0.9.
        m_origin = this.transform.localScale;
        this.transform.localScale = new Vector3(0.9f, 0.9f);
    }

    private void OnEnable()
    {
        this.transform.localScale = new Vector3(0.9f, 0.9f);
        // With a rest scale of 1 and _MaxValue 0.1, the peak is 1.1.
        m_max = m_origin.x + _MaxValue;
        m_min = m_origin.x - _MinValue;
        m_bEnlarge = true;
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Enlarge();
        Lessen();
    }
    void Enlarge()
    {
        if(m_bEnlarge)
        {
            // Unscaled time keeps the animation running while Time.timeScale is 0.
            this.transform.localScale += new Vector3(Time.unscaledDeltaTime * _Speed, Time.unscaledDeltaTime * _Speed, 0);
            if (this.transform.localScale.x >= m_max)
            {
                this.transform.localScale = new Vector3(m_max, m_max, 1);
                m_bEnlarge = false;
                m_bLessen = true;
            }
        }
    }
    void Lessen()
    {
        if(m_bLessen)
        {
            this.transform.localScale -= new Vector3(Time.unscaledDeltaTime * _LessenSpeed, Time.unscaledDeltaTime * _LessenSpeed, 0);
            if (this.transform.localScale.x <= m_min)
            {
                // Snapping to m_origin undoes any undershoot from the last step.
                this.transform.localScale = m_origin;
                m_bLessen = false;
            }
        }
    }
}
