using UnityEngine;

/// <summary>
/// Data for a single food item: names, sprites, unit price, and the four level unlock prices.
/// </summary>
public class Food
{
    public int m_iFoodId;
    public string m_strFoodName;
    public string m_strFoodName_EN;
    public Sprite m_img;
    public Sprite m_imgUp;
    /// <summary>
    /// Unit price used for scoring during the bonus round.
    /// </summary>
    public double m_dUnitPrice;
    public double m_dLevel1UnlockPrice;
    public double m_dLevel2UnlockPrice;
    public double m_dLevel3UnlockPrice;
    public double m_dLevel4UnlockPrice;
    public Food(int iFoodId, string strFoodName,string strFoodName_EN, Sprite img, Sprite imgUp,double dUnitPrice, double dLeve1UnlockPrice, double dLevel2UnlockPrice, double dLevel3UnlockPrice, double dLevel4UnlockPrice)
    {
        m_iFoodId = iFoodId;
        m_strFoodName = strFoodName;
        m_strFoodName_EN = strFoodName_EN;
        m_img = img;
        m_imgUp = imgUp;
        m_dUnitPrice = dUnitPrice;
        m_dLevel1UnlockPrice = dLeve1UnlockPrice;
        m_dLevel2UnlockPrice = dLevel2UnlockPrice;
        m_dLevel3UnlockPrice = dLevel3UnlockPrice;
        m_dLevel4UnlockPrice = dLevel4UnlockPrice;
    }
}
