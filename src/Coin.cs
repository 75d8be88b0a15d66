/*
 * Animates a tip coin after it is tapped. The tap detaches the coin, which grows to three times
 * its scale, then flies toward the total-money label while shrinking back. On arrival it turns
 * invisible, calls the camera's PlayTip and adds its tip to the player's total. Boolean flags
 * chain these phases, and every step is skipped while no MainCanvas-tagged object exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coin : MonoBehaviour
{
	private float m_fEnlargeSpeed = 10;
	private float m_fLessenSpeed = 6;
	private float m_fMoveSpeed = 50;
	private bool m_bCanEnlarge = false;
	private bool m_bCanLessen = false;
	private bool m_bCanMove = false;
	private bool m_bCanAin = false;
	public double m_dTip;
	private Transform m_tfTotalMoney;
	private Text m_text;

	void Start()
	{
		m_tfTotalMoney = GameObject.Find("Titlebar/TotalMoney").transform;
		m_text = m_tfTotalMoney.GetComponent<Text>();
	}

	void Update()
	{
		if(GameObject.FindGameObjectWithTag("MainCanvas") == null)
		{ return; }

        Enlarge();
		AddToTotal();
        Lessen();
	}
	private void OnMouseDown()
	{
		if (GameObject.FindGameObjectWithTag("MainCanvas") == null)
		{ return; }

        transform.parent = null;
		m_bCanEnlarge = true;

	}
	void Enlarge()
	{
		if (m_bCanEnlarge)
		{
			// Unscaled time keeps the animation running even when the time scale is zero. At 10
			// per second, growing from scale 1 to 3 takes about 0.2 seconds.
			transform.localScale += new Vector3(Time.unscaledDeltaTime * m_fEnlargeSpeed, Time.unscaledDeltaTime * m_fEnlargeSpeed);
			if (transform.localScale.x >= 3)
			{
				m_bCanEnlarge = false;
				m_bCanMove = true;
				m_bCanLessen = true;
			}
		}
    }
    void Lessen()
	{
		if (m_bCanLessen)
		{
			transform.localScale -= new Vector3(Time.unscaledDeltaTime * m_fLessenSpeed, Time.unscaledDeltaTime * m_fLessenSpeed);
			// Shrinking stops at scale 1 or as soon as the flight has ended, whichever comes
			// first.
			if (transform.localScale.x <= 1 || !m_bCanMove)
			{
				m_bCanLessen = false;
			}
		}
	}
	void AddToTotal()
	{
		if (m_bCanMove)
		{
			// The label's position is treated as a screen point and converted to world space, so
			// the coin homes in on the label and arrives once within 2 units.
			transform.Translate((Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position) - transform.position).normalized * Time.unscaledDeltaTime * m_fMoveSpeed);
			if (Vector3.Distance(Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position), transform.position) <= 2)
			{
				m_bCanMove = false;
				SpriteRenderer sp = GetComponent<SpriteRenderer>();
				Color color = sp.material.color;
				color.a = 0;
				sp.material.color = color;
				transform.GetComponent<BoxCollider2D>().enabled = false; 
				Camera.main.GetComponent<MainCamera>().PlayTip();
                // The cast to ulong drops any fraction, so a tip of 12.9 adds 12.
                GameManager._Instance.m_ulTotalMoney += (ulong)m_dTip;
                GameManager._Instance.ShowTotalMoney();
            }
		}
	}
}
