using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The belt speed panel (Canvas/SpeedContainer): the level of the current city's belt and the
/// price of its next level, and the upgrade that UIManager.OnSpeedUpgrade asks for. Its children
/// BtnFinish and BtnDisabled are what GameManager.CheckSpeed reads for the badge.
/// </summary>
public class SpeedContainer : MonoBehaviour
{
    /// <summary>
    /// Covers the panel while the city on screen is locked; GameManager.CheckSpeed keeps the badge
    /// off while it shows.
    /// </summary>
    public GameObject _SpeedContainerDis;

    /// <summary>
    /// The city and the money the panel shows.
    /// </summary>
    private string m_strCityName = null;
    private ulong m_ulMoney = 0;

    void Update()
    {
        // First shown here rather than in Start, once every city has restored its belt in its own
        // Start; shown again when the city or the money changes, so BtnDisabled stays current, and
        // the badges that GameManager.CheckForUp reads from it follow.
        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        if (strCityName != m_strCityName || GameManager._Instance.m_ulTotalMoney != m_ulMoney)
        {
            InitSpeedUpgrade(strCityName, true);
            GameManager._Instance.CheckForUp();
        }
    }

    /// <summary>
    /// With bSelf false the belt is first raised one level, for the price the panel shows:
    /// dtRotateSpeed[city][m_iSpeedIndex].ulPrice buys level m_iSpeedIndex + 1, whose fSpeed the
    /// belt takes (as CityManager.ResumeData restores it). Nothing happens at the last level
    /// (price 0) or when the money is short. Then the panel shows the level (1 to 10), the next
    /// price, BtnFinish at the last level and BtnDisabled when the money is short of the price.
    /// </summary>
    public void InitSpeedUpgrade(string strCityName, bool bSelf)
    {
        ConveyorBelt belt = GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>();
        CityManager cityManager = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>();
        List<ItemRotateSpeed> listSpeed = GameManager._Instance.m_valueConfig.dtRotateSpeed[strCityName];

        ulong ulPrice = listSpeed[belt.m_iSpeedIndex].ulPrice;
        if (!bSelf && ulPrice != 0 && ulPrice <= GameManager._Instance.m_ulTotalMoney)
        {
            GameManager._Instance.m_ulTotalMoney -= ulPrice;
            belt.m_iSpeedIndex++;
            belt._Speed = listSpeed[belt.m_iSpeedIndex].fSpeed;
            ulPrice = listSpeed[belt.m_iSpeedIndex].ulPrice;
        }

        m_strCityName = strCityName;
        m_ulMoney = GameManager._Instance.m_ulTotalMoney;

        Comm.GetBrother(transform, "TxtLevel").GetComponent<Text>().text = "Lv." + (belt.m_iSpeedIndex + 1);
        Comm.GetBrother(transform, "TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
        Comm.GetBrother(transform, "BtnFinish").gameObject.SetActive(ulPrice == 0);
        Comm.GetBrother(transform, "BtnDisabled").gameObject.SetActive(ulPrice != 0 && ulPrice > m_ulMoney);
        _SpeedContainerDis.SetActive(!cityManager._bUnlocked);
    }
}
