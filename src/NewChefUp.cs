using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A chef's own panel (UIManager._SinglePanelSkill, DlgNewChefUp), opened by tapping the chef
/// (cityN/chefX/armatureName). The skill page shows the colour, flavour and taste levels and
/// their next prices, the dish page the chef's four dishes; UIManager.OnClickNewChefUp and
/// OnClickNewFoodUp buy them and call SetSkill and SetFood again.
/// </summary>
public class NewChefUp : MonoBehaviour
{
    private string m_strPanelPath = "DlgNewChefUp/AniContainer/";

    private void OnMouseDown()
    {
        UIManager uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();
        if (!uiManager.CanClick() || !uiManager.CheckClickForGuide(-1))
        {
            return;
        }

        // The chef's levels and dishes are kept on its eye, beside this armature.
        TempVal.m_objChef = GameObject.Find(transform.parent.parent.name + "/" + transform.parent.name + "/eye");

        Camera.main.GetComponent<MainCamera>().PlayDlgOpen();
        uiManager._SinglePanelSkill.SetActive(true);
        uiManager.EnableChefUp(false);
        uiManager.EnableChefLock(false);
        uiManager._TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        uiManager._TouchLayer.SetActive(false);

        SetSkill();
        SetFood();
    }

    /// <summary>
    /// Each skill at level L costs dtColor/dtFlavor/dtTaste[city][L].ulPrice, priced by the city
    /// on screen as OnClickNewChefUp charges it; a price of 0 is the last level.
    /// </summary>
    public void SetSkill()
    {
        Chef chef = TempVal.m_objChef.GetComponent<Chef>();
        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        ValueConfig valueConfig = GameManager._Instance.m_valueConfig;

        ulong ulColor = valueConfig.dtColor[strCityName][chef.m_iLevelColor].ulPrice;
        ulong ulFlavor = valueConfig.dtFlavor[strCityName][chef.m_iLevelFlavor].ulPrice;
        ulong ulTaste = valueConfig.dtTaste[strCityName][chef.m_iLevelTaste].ulPrice;
        SetItem("SkillPage/ItemColor", chef.m_iLevelColor, ulColor, ulColor == 0, false);
        SetItem("SkillPage/ItemFlavor", chef.m_iLevelFlavor, ulFlavor, ulFlavor == 0, false);
        SetItem("SkillPage/ItemTaste", chef.m_iLevelTaste, ulTaste, ulTaste == 0, false);
    }

    /// <summary>
    /// Each dish at level 0 to 3 costs its Level1 to Level4 unlock price, as OnClickNewFoodUp
    /// charges it; level 4 is the last. A dish opens only once the one before it is at level 4,
    /// as in the dish dialog.
    /// </summary>
    public void SetFood()
    {
        Chef chef = TempVal.m_objChef.GetComponent<Chef>();

        SetDish("ItemBar1", chef.m_levelFood1, chef.m_food1, true);
        SetDish("ItemBar2", chef.m_levelFood2, chef.m_food2, chef.m_levelFood1 >= 4);
        SetDish("ItemBar3", chef.m_levelFood3, chef.m_food3, chef.m_levelFood2 >= 4);
        SetDish("ItemBar4", chef.m_levelFood4, chef.m_food4, chef.m_levelFood3 >= 4);
    }

    /// <summary>
    /// Puts the panel back for its next opening: on the skill page with bSkillPage, else on the
    /// dish page.
    /// </summary>
    public void ResetSkill(bool bSkillPage)
    {
        GameObject.Find("DlgNewChefUp/AniContainer").GetComponent<Animator>().SetBool("bSwitchFood", !bSkillPage);
    }

    /// <summary>
    /// A dish not yet open (level 0) shows Locked while the dish before it is below level 4.
    /// </summary>
    private void SetDish(string strBarName, int iLevel, Food food, bool bPreviousDone)
    {
        bool bLocked = iLevel == 0 && !bPreviousDone;
        Transform tfItem = SetItem("FoodPage/" + strBarName, iLevel, GetFoodPrice(food, iLevel), iLevel >= 4, bLocked);
        Comm.GetBrother(tfItem, "Locked").gameObject.SetActive(bLocked);
    }

    private double GetFoodPrice(Food food, int iLevel)
    {
        switch (iLevel)
        {
            case 0:
                return food.m_dLevel1UnlockPrice;
            case 1:
                return food.m_dLevel2UnlockPrice;
            case 2:
                return food.m_dLevel3UnlockPrice;
            case 3:
                return food.m_dLevel4UnlockPrice;
        }
        return 0;
    }

    /// <summary>
    /// One item: its level, BtnUp with the next price while it can be bought, Disabled over BtnUp
    /// when the money is short of it, Finish at the last level.
    /// </summary>
    private Transform SetItem(string strItemPath, int iLevel, double dPrice, bool bFinish, bool bLocked)
    {
        Transform tfItem = GameObject.Find(m_strPanelPath + strItemPath).transform;
        bool bCanBuy = !bFinish && !bLocked;

        Comm.GetBrother(tfItem, "TxtLevel").GetComponent<Text>().text = "Lv." + iLevel;
        Transform tfBtnUp = Comm.GetBrother(tfItem, "BtnUp");
        tfBtnUp.gameObject.SetActive(bCanBuy);
        Comm.GetBrother(tfBtnUp, "TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(dPrice);
        Comm.GetBrother(tfItem, "Disabled").gameObject.SetActive(bCanBuy && dPrice > GameManager._Instance.m_ulTotalMoney);
        Comm.GetBrother(tfItem, "Finish").gameObject.SetActive(bFinish);
        return tfItem;
    }
}
