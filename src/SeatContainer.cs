using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The seat panel (Canvas/SeatContainer): the open chairs of the current city and the price of
/// the next one, and the payment for the chair that UIManager.OnSeatUpgrade opens. Its children
/// BtnFinish and BtnDisabled are what GameManager.CheckSeat reads for the badge.
/// </summary>
public class SeatContainer : MonoBehaviour
{
    /// <summary>
    /// Covers the panel while the city on screen is locked; GameManager.CheckSeat keeps the badge
    /// off while it shows.
    /// </summary>
    public GameObject _SeatContainerDis;

    /// <summary>
    /// The city and the money the panel shows.
    /// </summary>
    private string m_strCityName = null;
    private ulong m_ulMoney = 0;

    void Update()
    {
        // First shown here rather than in Start, once every city has restored its chairs in its
        // own Start; shown again when the city or the money changes, so BtnDisabled stays current,
        // and the badges that GameManager.CheckForUp reads from it follow.
        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        if (strCityName != m_strCityName || GameManager._Instance.m_ulTotalMoney != m_ulMoney)
        {
            InitSeatUpgrade(strCityName, true);
            GameManager._Instance.CheckForUp();
        }
    }

    /// <summary>
    /// dtSeat[city][n] is the price of the next chair when n chairs are open. With bSelf false
    /// the caller has just opened a chair, so dtSeat[city][open - 1] is paid, if the money covers
    /// it. Then the panel shows the open chairs out of all, the next price, BtnFinish once every
    /// chair is open and BtnDisabled when the money is short of the price.
    /// </summary>
    public void InitSeatUpgrade(string strCityName, bool bSelf)
    {
        CityManager cityManager = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>();
        List<ulong> listSeat = GameManager._Instance.m_valueConfig.dtSeat[strCityName];

        int iOpen = 0;
        for (int i = 0; i < cityManager.m_listChairPoint.Count; i++)
        {
            if (cityManager.m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
            {
                iOpen++;
            }
        }

        if (!bSelf && iOpen > 0 && listSeat[iOpen - 1] <= GameManager._Instance.m_ulTotalMoney)
        {
            GameManager._Instance.m_ulTotalMoney -= listSeat[iOpen - 1];
        }

        m_strCityName = strCityName;
        m_ulMoney = GameManager._Instance.m_ulTotalMoney;

        bool bFinish = iOpen >= cityManager.m_listChairPoint.Count;
        ulong ulPrice = bFinish || iOpen >= listSeat.Count ? 0 : listSeat[iOpen];

        Comm.GetBrother(transform, "TxtLevel").GetComponent<Text>().text = iOpen + "/" + cityManager.m_listChairPoint.Count;
        Comm.GetBrother(transform, "TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
        Comm.GetBrother(transform, "BtnFinish").gameObject.SetActive(bFinish);
        Comm.GetBrother(transform, "BtnDisabled").gameObject.SetActive(!bFinish && ulPrice > m_ulMoney);
        _SeatContainerDis.SetActive(!cityManager._bUnlocked);
    }
}
