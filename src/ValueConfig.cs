using System.Collections.Generic;

/// <summary>
/// Per-city price tables, keyed by city name "city1" to "city10". Every price is a city1 base
/// times the city's multiplier 10^(i-1), so each city costs ten times the one before.
/// </summary>
public class ValueConfig
{
    /// <summary>
    /// Price to open a city, city2 to city10: 50000 for city2, ten times more for each next one.
    /// </summary>
    public Dictionary<string, double> dtLockCity = new Dictionary<string, double>();
    /// <summary>
    /// Belt levels 0 to 9, speed 10 rising by 2 a level (fLabel the speed as a multiple of the
    /// first); [i].ulPrice buys level i + 1, and the last level's price is 0.
    /// </summary>
    public Dictionary<string, List<ItemRotateSpeed>> dtRotateSpeed = new Dictionary<string, List<ItemRotateSpeed>>();
    /// <summary>
    /// Chef skill levels 0 to 10; [i].ulPrice buys level i + 1 (0 at level 10) and [i].fMultiple
    /// is the payout multiple at level i, 1.0 at level 0 and 0.1 more a level.
    /// </summary>
    public Dictionary<string, List<ItemCFT>> dtColor = new Dictionary<string, List<ItemCFT>>();
    public Dictionary<string, List<ItemCFT>> dtFlavor = new Dictionary<string, List<ItemCFT>>();
    public Dictionary<string, List<ItemCFT>> dtTaste = new Dictionary<string, List<ItemCFT>>();
    /// <summary>
    /// Hiring prices: [0] the white chef, [1] the red chef.
    /// </summary>
    public Dictionary<string, List<ItemChef>> dtChef = new Dictionary<string, List<ItemChef>>();
    /// <summary>
    /// Next seat price by the count of open chairs, 0 to 32; [32] is 0, every chair being open.
    /// </summary>
    public Dictionary<string, List<ulong>> dtSeat = new Dictionary<string, List<ulong>>();

    public ValueConfig()
    {
        ulong ulMul = 1;
        for (int i = 1; i <= 10; i++, ulMul *= 10)
        {
            string strCity = "city" + i;
            if (i >= 2)
            {
                dtLockCity[strCity] = 5000d * ulMul;
            }

            List<ItemRotateSpeed> listSpeed = new List<ItemRotateSpeed>();
            for (int j = 0; j <= 9; j++)
            {
                float fSpeed = 10 + 2 * j;
                ulong ulPrice = j < 9 ? (500UL << j) * ulMul : 0;
                listSpeed.Add(new ItemRotateSpeed(fSpeed / 10, ulPrice, fSpeed));
            }
            dtRotateSpeed[strCity] = listSpeed;

            dtColor[strCity] = GetSkillLevels(1000 * ulMul);
            dtFlavor[strCity] = GetSkillLevels(1500 * ulMul);
            dtTaste[strCity] = GetSkillLevels(2000 * ulMul);

            dtChef[strCity] = new List<ItemChef>() {
                new ItemChef("chefWhite", 20000 * ulMul),
                new ItemChef("chefRed", 100000 * ulMul)
            };

            List<ulong> listSeat = new List<ulong>();
            for (int j = 0; j <= 32; j++)
            {
                listSeat.Add(j < 32 ? (ulong)(j + 1) * 200 * ulMul : 0);
            }
            dtSeat[strCity] = listSeat;
        }
    }

    /// <summary>
    /// Levels 0 to 10: the price doubles each level from ulBase, the multiple rises by 0.1.
    /// </summary>
    private List<ItemCFT> GetSkillLevels(ulong ulBase)
    {
        List<ItemCFT> listLevel = new List<ItemCFT>();
        for (int i = 0; i <= 10; i++)
        {
            listLevel.Add(new ItemCFT(i < 10 ? ulBase << i : 0, (10 + i) / 10f));
        }
        return listLevel;
    }
}
