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
    /// Base price a customer pays for this food, before rate and level; also its score in the
    /// falling-food mini-game.
    /// </summary>
    public double m_dUnitPrice;
    public double m_dLevel1UnlockPrice;
    public double m_dLevel2UnlockPrice;
    public double m_dLevel3UnlockPrice;
    public double m_dLevel4UnlockPrice;
    public Food(int index, string type, string name, Sprite spriter, Sprite upperSpriter, double tempo, double money, double sum1, double sum2, double sum3)
    {
        m_iFoodId = index;
        m_strFoodName = type;
        m_strFoodName_EN = name;
        m_img = spriter;
        m_imgUp = upperSpriter;
        m_dUnitPrice = tempo;
        m_dLevel1UnlockPrice = money;
        m_dLevel2UnlockPrice = sum1;
        m_dLevel3UnlockPrice = sum2;
        m_dLevel4UnlockPrice = sum3;
    }
}
