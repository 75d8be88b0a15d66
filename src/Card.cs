/*
 * Handles a click on one cup of the shuffle game run by ChangeGameManager. The pick sets the
 * manager's target so that it raises this cup's lid, and a cup whose Food renderer has a sprite
 * adds money to GameManager's total. The counters are static and shared by all cups, so after the
 * second pick the manager disables every cup and shows the bonus dialog with the sum of both
 * picks.
 */
using UnityEngine;
using UnityEngine.UI;

public class Card : MonoBehaviour
{
    public double _Value;

    private static int s_iTotalTimes;
    private static int s_iWinTimes;
    private static ulong s_ulWon;

    // Start is called before the first frame update
    void Start()
    {
        // Every Card's Start zeroes the shared counters, so each new set of cups begins a round
        // from zero.
        s_iTotalTimes = 0;
        s_iWinTimes = 0;
        s_ulWon = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    private void OnMouseDown()
    {
        GameObject goChange = GameObject.Find("GameChange(Clone)/GameManager");
        ChangeGameManager changeGameManager = goChange.GetComponent<ChangeGameManager>();
        changeGameManager.PlayChoose();

        // A cup is picked once: its collider goes off.
        GetComponent<BoxCollider2D>().enabled = false;

        changeGameManager.m_strTarget = transform.parent.name;
        changeGameManager.m_bCanTarget = true;

        s_iTotalTimes++;

        GameObject goFood = GameObject.Find(transform.parent.name + "/Food");
        SpriteRenderer spFood = goFood.GetComponent<SpriteRenderer>();
        if (spFood.sprite != null)
        {
            s_iWinTimes++;
            // A win pays n³ × 40000, where n is SceneParam.iUnlockCityNumber; n = 2 gives 320000,
            // and a second winning pick pays ten times that, 3200000.
            SceneParam.ulMiniTotalPrice = (ulong)(SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * 20000 * 2);

            if (s_iWinTimes == 2)
            {
                SceneParam.ulMiniTotalPrice = SceneParam.ulMiniTotalPrice * 10;
            }

            GameManager._Instance.m_ulTotalMoney += SceneParam.ulMiniTotalPrice;
            s_ulWon += SceneParam.ulMiniTotalPrice;
        }

        if (s_iTotalTimes == 2)
        {
            if (s_iWinTimes == 0)
            {
                // When neither pick won, a consolation of n³ × 20000 is paid, 160000 for n = 2.
                SceneParam.ulMiniTotalPrice = (ulong)(SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * 10000 * 2);
                GameManager._Instance.m_ulTotalMoney += SceneParam.ulMiniTotalPrice;
                s_ulWon = SceneParam.ulMiniTotalPrice;
            }

            changeGameManager.EnableCard(false);
            changeGameManager._DlgBonus.SetActive(true);
            changeGameManager.PlayBonus();

            // The dialog shows what both picks added.
            GameObject.Find("GameChange(Clone)/Canvas/DlgBonus/TxtTotalPrice").GetComponent<Text>().text = Comm.ConvertToUnit(s_ulWon);
        }
    }
}
