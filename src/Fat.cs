/*
 * Runs a timed food-catching mini-game. A 21-second countdown drives a slider, and each food
 * object that touches this trigger adds its price to a running total. When time runs out, the
 * total is paid to GameManager, shown in the bonus dialog, and the remaining food is destroyed.
 * Food objects are named by their index into the FoodStore list. A shared DragonBones destroy
 * animation is moved to each caught item and hidden when its COMPLETE event fires.
 */
using DragonBones;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Fat : MonoBehaviour
{
    /// <summary>
    /// Seconds left in the round, mirrored into the countdown slider.
    /// </summary>
    private float m_tcCountdown = 21;
    public GameObject _DlgBonus;
    public GameObject _BtnMask;
    public GameObject _objDestroyAni;
    private List<Food> m_listFood;
    private GameObject m_objCountdown;
    private bool m_bCanEmpty;
    private ulong m_ulTotalPrice;
    private bool m_bGameOver;
    private UnityArmatureComponent m_armDestroy;
    // Start is called before the first frame update
    void Start()
    {
        m_listFood = new FoodStore().m_listFoods;
        m_objCountdown = GameObject.Find("GameFat(Clone)/Canvas/Countdown");
        m_tcCountdown = 21;
        m_objCountdown.GetComponent<Slider>().value = m_tcCountdown;
        this.GetComponent<AudioSource>().mute = SceneParam.bMuteMusic;
        _objDestroyAni.GetComponentInChildren<UnityArmatureComponent>(true).AddDBEventListener(EventObject.COMPLETE, OnAniDestroy);
    }

    // Update is called once per frame
    void Update()
    {
        if(!m_bGameOver)
        {
            // Scaled time, so the countdown stops while Time.timeScale is 0.
            m_tcCountdown -= Time.deltaTime;
            if (m_tcCountdown >= 0)
            {
                m_objCountdown.GetComponent<Slider>().value = m_tcCountdown;
            }
            else
            {
                // The payout runs on the first frame below zero, and setting m_bGameOver at the
                // end keeps it from running again.
                SceneParam.ulMiniTotalPrice = m_ulTotalPrice;
                GameManager._Instance.m_ulTotalMoney += m_ulTotalPrice;
                SceneParam.bFromScene = true;
                _DlgBonus.SetActive(true);
                GameObject.Find("GameFat(Clone)/MusicManager").GetComponent<MiniFatMusicManager>().PlayCalc();
                GameObject.Find("GameFat(Clone)/Canvas/DlgBonus/TxtTotalPrice").GetComponent<Text>().text = Comm.ConvertToUnit(m_ulTotalPrice);

                this.transform.GetChild(0).gameObject.SetActive(false);
                _BtnMask.SetActive(true);
                GameObject.Find("GameFat(Clone)/MiniUIManager").GetComponent<MiniUIManager>().m_bCanGenerate = false;
                List<GameObject> foodClone = GameObject.Find("GameFat(Clone)/MiniUIManager").GetComponent<MiniUIManager>().m_listFoodClone;

                for (int i = 0; i < foodClone.Count; i++)
                {
                    Destroy(foodClone[i]);
                }
                _objDestroyAni.SetActive(false);
                m_bGameOver = true;
            }



            // The price text is cleared here, a frame or more after SetEmpty raises the flag 0.2 s
            // after a catch.
            if (m_bCanEmpty)
            {
                this.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
                m_bCanEmpty = false;
            }
        }

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if("Ground" != collision.name)
        {
            int iIndex = 0;
            // Only colliders with integer names count, and the number is the index into
            // m_listFood.
            if(int.TryParse(collision.name,out iIndex))
            {
                GameObject.Find("GameFat(Clone)/MusicManager").GetComponent<MiniFatMusicManager>().PlayClick();
                _objDestroyAni.SetActive(true);
                m_armDestroy = _objDestroyAni.GetComponentInChildren<UnityArmatureComponent>();
                _objDestroyAni.transform.position = collision.transform.position;
                m_armDestroy.animation.Play("newAnimation", 1);
                double dPrice = m_listFood[iIndex].m_dUnitPrice;
                // The score grows with the square of unlocked cities. For example, price 2.5 with
                // 3 cities adds 2.5*3*3*100 = 2250, and the cast drops any fraction.
                m_ulTotalPrice += (ulong)(dPrice * SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * 100);
                this.transform.GetChild(0).GetComponent<TextMeshPro>().text = Comm.ConvertToUnit(dPrice);
                Invoke("SetEmpty", 0.2f);

                // Removing the item from the manager's list first keeps the end-of-round cleanup
                // loop from destroying it again.
                GameObject.Find("MiniUIManager").GetComponent<MiniUIManager>().m_listFoodClone.Remove(collision.gameObject);
                Destroy(collision.gameObject);
            }
        }
    }
    private void SetEmpty()
    {
        m_bCanEmpty = true;
    }
    private void OnAniDestroy(string type,EventObject eventObject)
    {
        _objDestroyAni.SetActive(false);
    }
}
