using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DragonBones;
using TMPro;
using System;
using UnityEngine.UI;


/*
 *ui管理类：点击界面上的按钮调用相关的方法。
 * */
public class UIManager : MonoBehaviour
{
    private int m_iChefUpgradeIndex = 1;
    public int m_iCoinTime = 180;
    public int m_iAdType = -1;   //-1:初始狀態  0：双倍收益   1：加速     2.换厨师:3.钱翻倍:4.钱包奖励		

    public GameObject _DlgWalletBonus;
    public GameObject _MiniSpeedUp;
    public GameObject _MiniChange;
    public GameObject _GuideMsg;
    public GameObject _Guide;

    public GameObject _MainCanvas;     //图片
    public GameObject _TouchLayer;     //事件捕获
    public GameObject _DlgAdv;
    public GameObject _DlgQuit;
    public GameObject _DlgOfflineRewards;

    public GameObject _SeatContainer;
    public GameObject _SpeedContainer;
    public GameObject _FoodContainer;
    public GameObject _DlgChefUpgrade;
    public GameObject _DlgChefUpgradeAniContainer;
    public GameObject _DlgFoodUpgrade;
    public GameObject _BtnLeft;
    public GameObject _BtnRight;
    public GameObject _DlgSetting;
    public GameObject _DlgChefUnlocked;
    public GameObject _BtnDisChefUnlocked;
    public GameObject _SinglePanelSkill;

    //Chef's upgrade btns
    public GameObject _wColorBtnUpgrade;
    public GameObject _wColorBtnLocked;        //Chef if locked
    public GameObject _wColorBtnUnlocked;
    public GameObject _wColorBtnFinish;
    public GameObject _wColorBtnDisabled;
    public GameObject _wFlavorBtnUpgrade;
    public GameObject _wFlavorBtnUnlocked;
    public GameObject _wFlavorBtnLocked;
    public GameObject _wFlavorBtnFinish;
    public GameObject _wFlavorBtnDisabled;
    public GameObject _wTasteBtnUpgrade;
    public GameObject _wTasteBtnUnlocked;
    public GameObject _wTasteBtnLocked;
    public GameObject _wTasteBtnFinish;
    public GameObject _wTasteBtnDisabled;
    public GameObject _bColorBtnUpgrade;
    public GameObject _bColorBtnUnlocked;
    public GameObject _bColorBtnLocked;
    public GameObject _bColorBtnFinish;
    public GameObject _bColorBtnDisabled;
    public GameObject _bFlavorBtnUpgrade;
    public GameObject _bFlavorBtnUnlocked;
    public GameObject _bFlavorBtnLocked;
    public GameObject _bFlavorBtnFinish;
    public GameObject _bFlavorBtnDisabled;
    public GameObject _bTasteBtnUpgrade;
    public GameObject _bTasteBtnUnlocked;
    public GameObject _bTasteBtnLocked;
    public GameObject _bTasteBtnFinish;
    public GameObject _bTasteBtnDisabled;
    public GameObject _rColorBtnUpgrade;
    public GameObject _rColorBtnUnlocked;
    public GameObject _rColorBtnLocked;
    public GameObject _rColorBtnFinish;
    public GameObject _rColorBtnDisabled;
    public GameObject _rFlavorBtnUpgrade;
    public GameObject _rFlavorBtnUnlocked;
    public GameObject _rFlavorBtnLocked;
    public GameObject _rFlavorBtnFinish;
    public GameObject _rFlavorBtnDisabled;
    public GameObject _rTasteBtnUpgrade;
    public GameObject _rTasteBtnUnlocked;
    public GameObject _rTasteBtnLocked;
    public GameObject _rTasteBtnFinish;
    public GameObject _rTasteBtnDisabled;


    public GameObject _MulCountdown;   //双倍收益Obj
    public GameObject _Fat;  //Fat head图片

    //ensure specific places
    [HideInInspector]
    public GameObject m_objGameFat;             //new game     
    [HideInInspector]
    public GameObject m_objGameChange;  //used for change chefs

    [HideInInspector]
    //判断右下角按钮是否显示
    public bool m_bSpeedShown = false;  //是否显示速度按钮
    [HideInInspector]
    public bool m_bSeatShown = false;   //是否显示座位按钮
    [HideInInspector]
    public bool m_bFoodShown = false;   //是否显示菜品按钮

    [HideInInspector]
    public Animator m_aniSeat;
    [HideInInspector]
    public Animator m_aniSpeed;
    [HideInInspector]
    public Animator m_aniFood;
    [HideInInspector]
    public Animator m_aniChefUpgrade;

    private Chef m_chefRed;
    private Chef m_chefWhite; //存储厨师等级
    private Chef m_chefBlack;

    private ValueConfig m_valueConfig;

    private MainCamera m_mainCamera;

    private GameObject m_objBeltAni;
    private UnityArmatureComponent m_armBelt;

    private GameObject m_objChairAni;
    private UnityArmatureComponent m_armChair;

    //当前厨师解锁的cityManager
    private CityManager m_cityManager;

    //当前厨师解锁的价格
    private ulong m_ulPriceForUnlockChef = 0;
    //使用那个厨师，解锁
    private string m_strWhichChef;

    private bool m_bCountdownForCoin = false;
    private bool m_bShowDoubleCoin = false;
    private bool m_bEarnDouble = false;
    private bool m_bQuicken = false;
    private int m_iMiniType;   //0:换厨师  1:加速
    private Animator m_aniLeftAd;
    private UnityEngine.Transform m_tfTotalMoney;
    private Text m_text;
    private Wallet m_wallet;
    private AndroidJavaClass m_jc;
    private AndroidJavaObject m_jo;
    private float m_fTimeCount;
    private float m_tcFat;
    private float m_tcDoubleCoin;
    private float m_tcDoubleCoinHide;
    private double m_tcQuicken;
    private float m_tcLeftAd;
    private float m_tcWallet;
    public bool m_bAfterAd;
    private GameObject m_objCanvas;
    private bool m_bOpen;
    private bool m_bShowAd;
    public bool m_bUserClick;
    private float m_fOneSecond;

    //新手指引
    public Image _ImgSpeed;
    public Image _ImgSeat;
    public Image _ImgFood;
    public Image m_guideFocus;
    public GameObject _DisGuide;
    public GameObject _GuideDialogText;
    public GameObject _GuideDialog;

    private bool m_bCanShowErrorForAd;
    private float m_tcError;


    void Start()
    {
        m_valueConfig = GameManager._Instance.m_valueConfig;

       ShowOfflineRewardsDlg();

        InitData();



        //CountDownForCoin
        m_iCoinTime = SceneParam.iAdCountdown;
        if (m_iCoinTime <= 0)
        {
            GameManager._Instance.m_fMulCoin = 1.0f;
            m_bCountdownForCoin = false;
            GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = "双倍收益";
        }
        else
        {
            GameManager._Instance.m_fMulCoin = 2.0f;
            m_bCountdownForCoin = true;
            int iMin = m_iCoinTime / 60;
            int iSec = m_iCoinTime % 60;
            GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = iMin.ToString().PadLeft(2, '0') + ":" + iSec.ToString().PadLeft(2, '0');
            m_bEarnDouble = true;
        }

        GameManager._Instance.CheckForUp();

        //Guide
        SetGuide(GameManager._Instance.m_iGuide);

        //left ad
        m_aniLeftAd = GameObject.Find("BtnLeftAd").GetComponent<Animator>();

        m_tfTotalMoney = GameObject.Find("Titlebar/TotalMoney").transform;
        m_text = m_tfTotalMoney.GetComponent<Text>();

        //banner
        ShowBannerAd();
    }

    void Update()
    {
        //新手引导未成功之前，不执行Update
        if (GameManager._Instance.m_iGuide < GameManager._Instance.m_iTotalGuide)
        {
            return;
        }

        if (GameObject.FindGameObjectWithTag("MainCanvas") == null)
        {
            return;
        }

        //双倍收益倒计时
        CountdownForCoin();

        //show left ad reminder
        if (!m_bEarnDouble)
        {
            m_tcLeftAd += Time.unscaledDeltaTime;
            if (m_tcLeftAd >= 60)
            {
                m_tcLeftAd = 0;

                m_aniLeftAd.SetBool("bLeftAdReminder", true);
            }
        }


        //自动隐藏右下角按钮
        m_fTimeCount += Time.unscaledDeltaTime;
        if (m_fTimeCount >= 5)
        {
            m_fTimeCount = 0;
            ResumeRightBtns();
        }


        //加速倒计时

        if (m_bQuicken)
        {
            m_tcQuicken += Time.unscaledDeltaTime;
            if (m_tcQuicken >= 90)
            {
                m_tcQuicken = 0;

                SpeedUpForAd(true);
            }
        }




        if (!m_bShowFat)
        {
			
            m_tcFat += Time.unscaledDeltaTime;
            if (m_tcFat >= 120)
            {
                m_tcFat = 0;

                //显示Fat head
                _Fat.SetActive(true);

                if (m_iMiniType == 0)
                {
                    //更换图片
                    GameObject.Find("FatHead/BigBg").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/bg2");
                    GameObject.Find("FatHead/ProgressCircle").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/border2");
                    _MiniChange.SetActive(false);
                    _MiniSpeedUp.SetActive(true);
                    m_iMiniType = 1;
                }
                else
                {
                    //更换图片
                    GameObject.Find("FatHead/BigBg").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/green");
                    GameObject.Find("FatHead/ProgressCircle").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/red");
                    _MiniSpeedUp.SetActive(false);
                    _MiniChange.SetActive(true);
                    m_iMiniType = 0;
                }


                //开始倒计时
                GameObject.Find("ProgressCircle").GetComponent<ProgressCircle>().StartCountdown();
            }
                 
        }


    
        //钱包奖励动画

        AniReward();
        //钱包抖动
        ShakeWallet();

  
       
    }


    /// 初始化udk插件绑定
    private void InitData()
    {
   

        m_aniSpeed = _SpeedContainer.GetComponent<Animator>();
        m_aniSeat = _SeatContainer.GetComponent<Animator>();
        m_aniFood = _FoodContainer.GetComponent<Animator>();

  
        m_mainCamera = Camera.main.GetComponent<MainCamera>();

#if UNITY_ANDROID
        m_jc = new AndroidJavaClass("cn.ixtevan.cafeteria.UnityPlayerActivity");
        m_jo = m_jc.GetStatic<AndroidJavaObject>("currentActivity");
#endif

        GameObject objWallet = GameObject.Find("Wallet");
        if (objWallet != null)
        {
            m_wallet = objWallet.GetComponent<Wallet>();
        }

    
    }

    private void ShakeWallet()
    {
        m_tcWallet += Time.unscaledDeltaTime;
        if (m_tcWallet >= 10)
        {
            m_tcWallet = 0;

            m_wallet.ShakeWallet();
        }


    }


    /// 恢复界面上右边所有按钮默认关闭
    private void ResumeRightBtns()
    {
        if (m_bSpeedShown)
        {
            m_bSpeedShown = false;
            m_aniSpeed.SetBool("bShowSpeedContainer", m_bSpeedShown);
        }

        if (m_bSeatShown)
        {
            m_bSeatShown = false;
            m_aniSeat.SetBool("bShowSeatContainer", m_bSeatShown);
        }

        if (m_bFoodShown)
        {
            m_bFoodShown = false;
            m_aniFood.SetBool("bFoodShow", m_bFoodShown);
        }
    }



    /// 设置左右两个厨师的开锁按钮是否响应事件
    private void EnableLock(bool bEnable)
    {
        GameObject lockWhite = GameObject.Find(m_mainCamera._CurrentCityName + "/LockedChefWhite/lock");
        if (lockWhite != null)
        {
            lockWhite.GetComponent<BoxCollider2D>().enabled = bEnable;

        }
        GameObject lockRed = GameObject.Find(m_mainCamera._CurrentCityName + "/LockedChefRed/lock");
        if (lockRed != null)
        {
            lockRed.GetComponent<BoxCollider2D>().enabled = bEnable;
        }
    }


    //使用额外的小厨师时，设置功能是否响应事件
    public void EnableForMini(bool bEnable)
    {
        //various switches
        EnableChefLock(bEnable);
        EnableChefUp(bEnable);
        EnableLock(bEnable);
        _TouchLayer.SetActive(bEnable);
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;

        //sound
        if (!bEnable)
        {
            m_mainCamera._bMuteMusic = true;
            m_mainCamera._bMuteSound = true;
        }
        else
        {
            m_mainCamera._bMuteSound = SceneParam.bMuteSound;
            m_mainCamera._bMuteMusic = SceneParam.bMuteMusic;
        }

        //resume sound
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();

        GameObject.Find(m_mainCamera._CurrentCityName + "/belt_obstacle").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table1").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table2").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table3").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table4").GetComponent<PolygonCollider2D>().enabled = bEnable;
    }

    /// 打开左上角设置界面
    public void OnOpenSetting()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }

        EnableLock(false);
        EnableChefUp(false);
        _DlgSetting.SetActive(true);
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);
        m_mainCamera.PlayDlgOpen();
    }

    /// 关闭左上角设置界面
    public void OnCloseSetting()
    {
        EnableLock(true);
        EnableChefUp(true);
        _DlgSetting.SetActive(false);
        _TouchLayer.SetActive(true);
        m_mainCamera.PlayClose();
    }


    /// 厨师升级界面中的左切换按钮
    public void OnChefDlgLeft()
    {
        if (m_iChefUpgradeIndex == 1)
        {
            m_aniChefUpgrade.SetBool("bChefLeft", true);
            m_iChefUpgradeIndex++;
            _BtnLeft.SetActive(false);
        }

        if (m_iChefUpgradeIndex == 0)
        {
            m_aniChefUpgrade.SetBool("bChefRight", false);
            m_iChefUpgradeIndex++;
            _BtnRight.SetActive(true);
        }

        m_mainCamera.PlaySwitchChef();
    }

    /// 厨师升级界面中的右切换按钮
    public void OnChefDlgRight()
    {

        if (m_iChefUpgradeIndex == 1)
        {
            m_aniChefUpgrade.SetBool("bChefRight", true);
            m_iChefUpgradeIndex--;
            _BtnRight.SetActive(false);
        }

        if (m_iChefUpgradeIndex == 2)
        {
            m_aniChefUpgrade.SetBool("bChefLeft", false);
            m_iChefUpgradeIndex--;
            _BtnLeft.SetActive(true);
        }

        m_mainCamera.PlaySwitchChef();
    }

    /// 根据传送带级别给顾客加速
    private void SpeedUpForCustomer()
    {
        string strCity = Camera.main.GetComponent<MainCamera>()._CurrentCityName;

        double dSpeed = (GameObject.Find(strCity + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex + 1) * 0.15f;
        double dBaseSpeed = dSpeed;

        CityManager cityManager = GameObject.Find(strCity + "/CityManager").GetComponent<CityManager>();


        for (int i = 0; i < cityManager.m_listCustomers.Count; i++)
        {
            dSpeed = dBaseSpeed;
            PolyNavAgent polyNavAgent = cityManager.m_listCustomers[i].GetComponent<PolyNavAgent>();
            Customer customer = cityManager.m_listCustomers[i].GetComponent<Customer>();
            dSpeed += 3f;
            customer._Speed = dSpeed;
            polyNavAgent.maxSpeed = (float)dSpeed;
            polyNavAgent.mass = (float)dSpeed;
            polyNavAgent.accelerationRate = (float)dSpeed;
            polyNavAgent.decelerationRate = (float)dSpeed;
        }
    }

    /// 给传送带加速，实现取餐，出餐速度加快
    public void OnSpeedUpgrade()
    {
        if (!CheckClickForGuide(0))
        {
            return;
        }

        m_fTimeCount = 0;

        //获取传送带的级别,刷新升级界面
        GameObject.Find("Canvas/SpeedContainer").GetComponent<SpeedContainer>().InitSpeedUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName, false);

        //设置摄像头的位置
        string cityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        string strConveyorBelt = cityName + "/conveyor_belt";

        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,
            GameObject.Find(strConveyorBelt).transform.position.y,
            Camera.main.transform.position.z);

        //播放传送带特效
        GameObject objBelt = Resources.Load<GameObject>("Prefabs/EBelt");
        string strEffectPosName = m_mainCamera._CurrentCityName + "/conveyor_belt";
        if (m_objBeltAni != null)
        {
            Destroy(m_objBeltAni);
        }
        m_objBeltAni = Instantiate(objBelt, GameObject.Find(strEffectPosName).transform.position, Quaternion.identity);
        m_armBelt = m_objBeltAni.GetComponentInChildren<UnityArmatureComponent>();
        m_armBelt.AddDBEventListener(EventObject.COMPLETE, OnAniBelt);
        m_armBelt.animation.Play("newAnimation", 1);

        //加速音效
        m_mainCamera.PlayBelt();

        GameManager._Instance.CheckForUp();

        //给Customer添加加速
        SpeedUpForCustomer();

        //设置新手指引
        GameManager._Instance.m_iGuide++;
        SetGuide(GameManager._Instance.m_iGuide);
    }

    /// 新增餐桌
    public void OnSeatUpgrade()
    {
        if (!CheckClickForGuide(1))
        {
            return;
        }

        m_fTimeCount = 0;

        //刷新座位升级界面
        CityManager cityManager = GameObject.Find(Camera.main.GetComponent<MainCamera>()._CurrentCityName + "/CityManager").GetComponent<CityManager>();
        List<int> listLocked = new List<int>();
        for (int i = 0; i < cityManager.m_listChairPoint.Count; i++)
        {
            if (!cityManager.m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
            {
                listLocked.Add(i);
            }
        }

        if (listLocked.Count > 0)
        {
            int index = UnityEngine.Random.Range(0, listLocked.Count);
            cityManager.m_listChairPoint[listLocked[index]].GetComponent<Chair>().m_bUnlocked = true;
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,
            cityManager.m_listChairPoint[listLocked[index]].transform.position.y,
            Camera.main.transform.position.z);

            if (Camera.main.transform.position.y < -2)
            {
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, -2, Camera.main.transform.position.z);
            }

            if (Camera.main.transform.position.y > 331)
            {
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, 331, Camera.main.transform.position.z);
            }


            GameObject.Find("Canvas/SeatContainer").GetComponent<SeatContainer>().InitSeatUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName, false);

            GameObject objChair = Resources.Load<GameObject>("Prefabs/EChair");
            float fx = cityManager.m_listChairPoint[listLocked[index]].transform.position.x;
            float fy = cityManager.m_listChairPoint[listLocked[index]].transform.position.y;
            if (m_objChairAni != null)
            {
                Destroy(m_objChairAni);
            }
            m_objChairAni = Instantiate(objChair, new Vector3(fx, fy, 0),
                cityManager.m_listChairPoint[listLocked[index]].transform.rotation);
            m_armChair = m_objChairAni.GetComponentInChildren<UnityArmatureComponent>();
            m_armChair.AddDBEventListener(EventObject.COMPLETE, OnAniChair);
            m_armChair.animation.Stop(null);
            m_armChair.animation.Play("newAnimation", 1);

            m_mainCamera.PlayBo();

            GameManager._Instance.CheckForUp();
        }

        //设置新手指引
        GameManager._Instance.m_iGuide++;
        SetGuide(GameManager._Instance.m_iGuide);
    }

    public void EnableChefUp(bool bEnable)
    {
        string currentMap = GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName;
        GameObject cBlack = GameObject.Find(currentMap + "/chefBlack/armatureName");
        if (cBlack != null)
        {
            cBlack.GetComponent<BoxCollider2D>().enabled = bEnable;
        }

        GameObject cWhite = GameObject.Find(currentMap + "/chefWhite/armatureName");
        if (cWhite != null)
        {
            cWhite.GetComponent<BoxCollider2D>().enabled = bEnable;
        }

        GameObject cRed = GameObject.Find(currentMap + "/chefRed/armatureName");
        if (cRed != null)
        {
            cRed.GetComponent<BoxCollider2D>().enabled = bEnable;
        }
    }

    public void EnableChefLock(bool bEnable)
    {
        string cityName = GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName;

        GameObject lockWhite = GameObject.Find(cityName + "/LockedChefWhite/lock");
        if (lockWhite != null)
        {
            lockWhite.GetComponent<BoxCollider2D>().enabled = bEnable;
        }

        GameObject lockRed = GameObject.Find(cityName + "/LockedChefRed/lock");
        if (lockRed != null)
        {
            lockRed.GetComponent<BoxCollider2D>().enabled = bEnable;
        }
    }

    /// 关闭离线收益界面
    public void OnDlgOfflineRewardsClose()
    {

        m_mainCamera.PlayClose();
        double dOfflineRewards = Math.Ceiling(GameManager._Instance.GetOfflineRewards()) ;

        GameManager._Instance.m_ulTotalMoney += (ulong)dOfflineRewards;
        EnableChefLock(true);
        EnableChefUp(true);
        _DlgOfflineRewards.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// 显示离线收益界面
    private void ShowOfflineRewardsDlg()
    {
        double dOfflineRewards = Math.Ceiling( GameManager._Instance.GetOfflineRewards());

        if (dOfflineRewards != 0)
        {
            if (GameManager._Instance.m_iGuide > GameManager._Instance.m_iTotalGuide)
            {
                _TouchLayer.SetActive(false);
                EnableChefUp(false);
                EnableChefLock(false);
                _DlgOfflineRewards.SetActive(true);
                
                GameObject.Find("Canvas/DlgOfflineRewards/BgOfflineRewards/Container/TxtValue").GetComponent<Text>().text = Comm.ConvertToUnit(dOfflineRewards);
                GameObject.Find("Main Camera").GetComponent<MainCamera>().PlayCoin();
            }
        }
    }

    /// 退出确认界面是否显示
    public void ShowQuitDlg(bool bShow)
    {
        _DlgQuit.SetActive(bShow);

        if (bShow)
        {
            _TouchLayer.SetActive(false);
            EnableChefUp(false);
            EnableChefLock(false);
        }
        else
        {
            _TouchLayer.SetActive(true);
            EnableChefUp(true);
            EnableChefLock(true);
        }
    }

    /// 点击退出确认界面中退出按钮
	//插件运用
    public void OnQuit()
    {
#if  UNITY_ANDROID
        if (m_jo == null)
        {
            print("m_jo is mull");
            return;
        }
        //退出游戏
        m_jo.CallStatic("onExit");
#endif
        ShowQuitDlg(false);
    }

    /// 退出确认界面中取消按钮
    public void OnCancelQuit()
    {
        ShowQuitDlg(false);
    }

    //打开音乐
    public void OnOpenMusic()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteMusic = true;
        SceneParam.bMuteMusic = true;
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    //关闭音乐
    public void OnCloseMusic()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteMusic = false;
        SceneParam.bMuteMusic = false;
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    //打开声音
    public void OnOpenSound()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteSound = true;
        SceneParam.bMuteSound = true;
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    //关闭声音
    public void OnCloseSound()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteSound = false;
        SceneParam.bMuteSound = false;
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    /// 播放传送带特效监听，完成，则销毁实体
    private void OnAniBelt(string type, EventObject eventObject)
    {
        Destroy(m_objBeltAni);
    }

    /// 播放餐桌特效监听，完成，则销毁实体
    private void OnAniChair(string type, EventObject eventObject)
    {
        Destroy(m_objChairAni);

        //刷新顾客点
        GameObject.Find(Camera.main.GetComponent<MainCamera>()._CurrentCityName + "/CityManager").GetComponent<CityManager>().ReflushChair();
    }



	/// 点击要解锁厨师的切换界面,使用中间厨师效果
    public void OnOpenChefUnlocked(GameObject obj)
    {
        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);
        _DlgChefUnlocked.SetActive(true);

        EnableChefUp(false);
        EnableChefLock(false);

        ulong ulPrice = 0;
        if (obj.transform.parent.name == "LockedChefWhite")
        {
            ulPrice = m_valueConfig.dtChef[obj.transform.parent.parent.name][0].ulPrice;
            m_strWhichChef = "white";
        }
        if (obj.transform.parent.name == "LockedChefRed")
        {
            ulPrice = m_valueConfig.dtChef[obj.transform.parent.parent.name][1].ulPrice;
            m_strWhichChef = "red";
        }

        GameObject.Find("Canvas/DlgChefUnlocked/Box/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(ulPrice);

        if (ulPrice <= GameManager._Instance.m_ulTotalMoney)
        {
            _BtnDisChefUnlocked.SetActive(false);
            m_cityManager = GameObject.Find(obj.transform.parent.parent.name + "/CityManager").GetComponent<CityManager>();
            m_ulPriceForUnlockChef = ulPrice;
        }
        else
        {
            _BtnDisChefUnlocked.SetActive(true);
        }
    }

    /// 执行解锁厨师按钮
    public void OnUnlockChef()
    {
        if (m_cityManager != null)
        {
            m_mainCamera.PlayChefup();
            if (GameManager._Instance.m_ulTotalMoney < m_ulPriceForUnlockChef)
            {
                return;
            }
            GameManager._Instance.m_ulTotalMoney -= m_ulPriceForUnlockChef;
            if (m_strWhichChef == "white")
            {
                m_cityManager.m_objLockedChefWhite.SetActive(false);
                m_cityManager.m_objChefWhite.SetActive(true);
                m_cityManager.m_objChefWhite.GetComponentInChildren<Chef>()._Unlocked = true;
            }
            if (m_strWhichChef == "red")
            {
                m_cityManager.m_objLockedChefRed.SetActive(false);
                m_cityManager.m_objChefRed.SetActive(true);
                m_cityManager.m_objChefRed.GetComponentInChildren<Chef>()._Unlocked = true;
            }
        }
        else
        {
            print("Get citymanager error");
        }

        OnCloseChefUnlocked();
    }

    /// 关闭解锁厨师界面
    public void OnCloseChefUnlocked()
    {
        m_mainCamera.PlayClose();
        _TouchLayer.SetActive(true);
        _DlgChefUnlocked.SetActive(false);
        EnableChefUp(true);
        EnableChefLock(true);
    }

    /// 点击未解锁的城市：钱够则付价解锁
    public void OnUnlockCity(GameObject obj)
    {
        CityManager cityManager = GameObject.Find(obj.transform.parent.name + "/CityManager").GetComponent<CityManager>();
        ulong ulPrice = (ulong)m_valueConfig.dtLockCity[obj.transform.parent.name];
        if (!CheckClickForGuide(-1) || !CanClick() || GameManager._Instance.m_ulTotalMoney < ulPrice)
        {
            return;
        }
        GameManager._Instance.m_ulTotalMoney -= ulPrice;
        cityManager._bUnlocked = true;
        cityManager.m_objUnlockCity.SetActive(false);
        cityManager.m_objUnlockCityDis.SetActive(false);
        cityManager.m_objLockedChefBlack.SetActive(false);
        cityManager.m_objChefBlack.SetActive(true);
        cityManager.m_objChefBlack.GetComponentInChildren<Chef>()._Unlocked = true;
        GameManager._Instance.m_iUnlockCityNumber++;
        SceneParam.iUnlockCityNumber = GameManager._Instance.m_iUnlockCityNumber;
        //该城市（不一定是当前城市）的厨师锁可点击
        cityManager.m_objLockedChefWhite.GetComponentInChildren<BoxCollider2D>().enabled = true;
        cityManager.m_objLockedChefRed.GetComponentInChildren<BoxCollider2D>().enabled = true;
        m_mainCamera.PlayCityup();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
        GameManager._Instance.CheckForUp();
    }

    /// 解锁新菜品关闭界面
    public void OnCloseNewChefUp()
    {
        m_mainCamera.PlayClose();
        NewChefUp objNewUp = GameObject.Find(TempVal.m_objChef.transform.parent.parent.name + "/" + TempVal.m_objChef.transform.parent.name + "/armatureName").GetComponent<NewChefUp>();
        if (objNewUp == null)
        {
            Debug.Log("error:OnCloseNewChefUp chefUp is null");
            return;
        }

        objNewUp.ResetSkill(true);

        _SinglePanelSkill.SetActive(false);

        TempVal.m_objChef = null;

        EnableChefUp(true);

        EnableChefLock(true);

        _TouchLayer.SetActive(true);

        _TouchLayer.GetComponent<TouchLayer>().m_bCanMove = false;

        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;

        GameManager._Instance.CheckForUp();
    }

    /// 厨师技能界面切换按钮
    public void OnClickLeft()
    {
        m_mainCamera.PlaySwitchChef();
        GameObject objItem = GameObject.Find("DlgNewChefUp/AniContainer");
        objItem.GetComponent<Animator>().SetBool("bSwitchFood", true);
    }

    /// 厨师技能界面切换按钮
    public void OnClickRight()
    {
        m_mainCamera.PlaySwitchChef();
        GameObject objItem = GameObject.Find("DlgNewChefUp/AniContainer");
        objItem.GetComponent<Animator>().SetBool("bSwitchFood", false);

    }

    /// 技能升级
    public void OnClickNewChefUp(GameObject obj)
    {
        m_mainCamera.PlayUp();

        Chef objChef = TempVal.m_objChef.GetComponent<Chef>();
        NewChefUp objNewUp = GameObject.Find(TempVal.m_objChef.transform.parent.parent.name + "/" + TempVal.m_objChef.transform.parent.name + "/armatureName").GetComponent<NewChefUp>();
        if (objChef == null || objNewUp == null)
        {
            Debug.Log("OnClickNewChefUp:chef or chefUp is null");
            return;
        }

        string strItemType = obj.transform.parent.name;

        if (strItemType == "ItemColor")
        {
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < m_valueConfig.dtColor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][objChef.m_iLevelColor].ulPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= m_valueConfig.dtColor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][objChef.m_iLevelColor].ulPrice;
            objChef.m_iLevelColor++;
        }
        if (strItemType == "ItemFlavor")
        {
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < m_valueConfig.dtFlavor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][objChef.m_iLevelFlavor].ulPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= m_valueConfig.dtFlavor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][objChef.m_iLevelFlavor].ulPrice;
            objChef.m_iLevelFlavor++;
        }
        if (strItemType == "ItemTaste")
        {
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < m_valueConfig.dtTaste[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][objChef.m_iLevelTaste].ulPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= m_valueConfig.dtTaste[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][objChef.m_iLevelTaste].ulPrice;
            objChef.m_iLevelTaste++;
        }

        objNewUp.SetSkill();
    }

    /// 菜品升级
    public void OnClickNewFoodUp(GameObject obj)
    {
        m_mainCamera.PlayUp();

        Chef objChef = TempVal.m_objChef.GetComponent<Chef>();
        NewChefUp objNewUp = GameObject.Find(TempVal.m_objChef.transform.parent.parent.name + "/" + TempVal.m_objChef.transform.parent.name + "/armatureName").GetComponent<NewChefUp>();
        if (objChef == null || objNewUp == null)
        {
            Debug.Log("OnClickNewFoodUp:chef or chefUp is null");
            return;
        }

        string strItemType = obj.transform.parent.name;

        if (strItemType == "ItemBar1")
        {
            double dCost = 0;
            switch (objChef.m_levelFood1)
            {
                case 0:
                    dCost = objChef.m_food1.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dCost = objChef.m_food1.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dCost = objChef.m_food1.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dCost = objChef.m_food1.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dCost)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dCost;
            objChef.m_levelFood1++;
        }
        if (strItemType == "ItemBar2")
        {
            double dCost = 0;
            switch (objChef.m_levelFood2)
            {
                case 0:
                    dCost = objChef.m_food2.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dCost = objChef.m_food2.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dCost = objChef.m_food2.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dCost = objChef.m_food2.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dCost)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dCost;
            objChef.m_levelFood2++;
        }
        if (strItemType == "ItemBar3")
        {
            double dCost = 0;
            switch (objChef.m_levelFood3)
            {
                case 0:
                    dCost = objChef.m_food3.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dCost = objChef.m_food3.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dCost = objChef.m_food3.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dCost = objChef.m_food3.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dCost)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dCost;
            objChef.m_levelFood3++;
        }
        if (strItemType == "ItemBar4")
        {
            double dCost = 0;
            switch (objChef.m_levelFood4)
            {
                case 0:
                    dCost = objChef.m_food4.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dCost = objChef.m_food4.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dCost = objChef.m_food4.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dCost = objChef.m_food4.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dCost)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dCost;
            objChef.m_levelFood4++;
        }

        objNewUp.SetFood();
    }

    /// 广告播放完毕后，根据广告类型发放奖励
    public void BeginMiniAfterAd()
    {
        ResumeAni();

        m_bAfterAd = true;

        if (m_iAdType == 0)
        {
            MultipleCoinAfterAd();
        }
        if (m_iAdType == 1)
        {
            SpeedUpForAd(false);
        }
        if (m_iAdType == 2)
        {
            //换厨师与接食物两个小游戏轮流
            Invoke(m_bGameFatNext ? "ShowGameFat" : "ShowGameChange", 0.1f);
            m_bGameFatNext = !m_bGameFatNext;
        }

        if (m_iAdType == 3)
        {
            ProcessDouble();
        }

        if (m_iAdType == 4)
        {
            Invoke("ShowDlgForWallet", 0.1f);
        }
    }


    /// 点击Fat头   插件运用
    public void OnFatHead()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }

        m_bAfterAd = false;
#if  UNITY_ANDROID
        if (m_jo == null)
        {
            print("m_jo is mull");
            return;
        }

        if (!m_jo.Call<bool>("IsVideoAdLoaded"))
        {
            print("视频广告未加载");
            return;
        }

        m_bUserClick = true;
        m_bOpen = false;
        if (m_iMiniType == 1)
        {
            m_iAdType = 1;
            _Fat.SetActive(false);
            m_bOpen = false;
            ShowVideoAdForMini();
        }
        else if (m_iMiniType == 0)
        {

            m_iAdType = 2;
            m_bShowFat = true;

            _Fat.SetActive(false);
            EnableForMini(false);
            TouchLayer touchLayer = _TouchLayer.GetComponent<TouchLayer>();
            touchLayer.m_fTimeCount = 0;
            touchLayer.m_bCanMove = false;
            touchLayer.m_bDown = false;
            touchLayer.m_bCanChangeName = true;

            GameObject.Find("GameManager").GetComponent<GameManager>().SaveData(false);
            SceneParam.ulMiniTotalPrice = 0;

            bool bShowing = false;
            if (m_bSeatShown || m_bSpeedShown || m_bFoodShown)
            {
                bShowing = true;

            }
            m_bOpen = bShowing;
            ResumeRightBtns();
            if (bShowing)
            {
                Invoke("ShowVideoAdForMini", 1.0F);
            }
            else
            {
                _MainCanvas.SetActive(false);
                ShowVideoAdForMini();
            }
        }

#endif
    }

    /// 广告的显示  使用mini小厨师
    bool ShowVideoAdForMini()
    {

#if  UNITY_ANDROID
        if (m_jo == null)
        {
            print("m_jo is mull");
            return false;
        }

        if (m_bOpen)
        {
            _MainCanvas.SetActive(false);
        }

        m_bShowAd = false;
        if (m_jo.Call<bool>("IsVideoAdLoaded"))
        {
            m_jo.Call("ShowVideoAd");
            m_bShowAd = true;
        }
        else
        {
            m_bShowAd = false;
        }
#endif
        return (m_bShowAd);
    }

    /// 加载变换小厨师的预制体
    void ShowGameChange()
    {
        GameObject objPrefab = Resources.Load<GameObject>("Prefabs/GameChange");
        if (objPrefab != null)
        {
            GameObject.Find("MusicManager").GetComponent<MusicManager>().SetVolume(0);

            Vector3 pos = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
            m_objGameChange = Instantiate(objPrefab, new Vector3(pos.x, pos.y, -5), Quaternion.identity);
        }
    }

    private bool m_bGameFatNext = false;

    /// 加载接食物小游戏的预制体
    void ShowGameFat()
    {
        Vector3 pos = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
        m_objGameFat = Instantiate(Resources.Load<GameObject>("Prefabs/GameFat"), new Vector3(pos.x, pos.y, -5), Quaternion.identity);
    }

    /// 显示加速效果，设置传送带速度加快一倍
    void SpeedUpForAd(bool bResume)
    {
        if (bResume)
        {
            m_bQuicken = false;

            Time.timeScale = 1f;
        }
        else
        {
            m_bQuicken = true;
            Time.timeScale = 2.0f;
        }
    }


    /// 广告播放完毕后，获得双倍收益并开始倒计时
    public void MultipleCoinAfterAd()
    {
        m_bEarnDouble = true;
        GameManager._Instance.m_fMulCoin = 2.0f;

        m_bCountdownForCoin = true;
        m_iCoinTime = 180;

        SceneParam.iAdCountdown = m_iCoinTime;
        int iMin = m_iCoinTime / 60;
        int iSec = m_iCoinTime % 60;
        GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = iMin.ToString().PadLeft(2, '0') + ":" + iSec.ToString().PadLeft(2, '0');
    }

    /// 获得双倍奖励
    public void OnMultipleCoin()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }

        m_bAfterAd = false;
        if (m_bEarnDouble)
        {
            return;
        }
        m_bUserClick = true;
        m_iAdType = 0;

        m_bOpen = false;
        if (!ShowVideoAdForMini())
        {
            print("广告加载失败 行：3567");
            return;
        }
    }

    /// 显示双倍收益倒计时
    public void CountdownForCoin()
    {
        if (m_bCountdownForCoin)
        {
            m_fOneSecond += Time.unscaledDeltaTime;
            if (m_fOneSecond >= 1f)
            {
                m_fOneSecond = 0;
                m_iCoinTime--;
                if (m_iCoinTime < 0)
                {
                    m_iCoinTime = 0;
                }
                int iMin = m_iCoinTime / 60;
                int iSec = m_iCoinTime % 60;

                GameObject objMulCountdown = GameObject.FindGameObjectWithTag("MulCountdown");
                if (objMulCountdown != null)
                {
                    objMulCountdown.GetComponent<Text>().text = iMin.ToString().PadLeft(2, '0') + ":" + iSec.ToString().PadLeft(2, '0');
                }

                SceneParam.iAdCountdown = m_iCoinTime;
                if (m_iCoinTime <= 0)
                {
                    GameManager._Instance.m_fMulCoin = 1.0f;
                    m_bCountdownForCoin = false;
                    _MulCountdown.SetActive(false);

                    SceneParam.iAdCountdown = m_iCoinTime;
                    m_bEarnDouble = false;
                    m_tcDoubleCoin = 0;
                    m_tcDoubleCoinHide = 0;
                    GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = "双倍收益";
                }
            }
        }
    }

    /// 点击退出离线收益界面
    public void OnNormal()
    {

        m_mainCamera.PlayClose();

        double dOfflineRewards = Math.Ceiling(GameManager._Instance.GetOfflineRewards());
    


        GameManager._Instance.m_ulTotalMoney += (ulong)dOfflineRewards;
        EnableChefLock(true);
        EnableChefUp(true);
        _DlgOfflineRewards.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// 插件验证是否有视频广告
    void LoadAdForDouble()
    {
        if (!ShowVideoAdForMini())
        {
            print("视频广告错误:3636");
            return;
        }
    }

    /// 离线收益界面点击加倍按钮
    void ProcessDouble()
    {
        m_mainCamera.PlayClose();
        double dOfflineRewards = Math.Ceiling(GameManager._Instance.GetOfflineRewards());

        if (m_bShowAd)
        {
            GameManager._Instance.m_ulTotalMoney += ((ulong)dOfflineRewards * 2);
        }
        else
        {
            GameManager._Instance.m_ulTotalMoney += (ulong)dOfflineRewards;
        }

        EnableChefLock(true);
        EnableChefUp(true);
        _DlgOfflineRewards.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// 离线收益界面点击双倍奖励
    public void OnDouble()
    {
        m_bAfterAd = false;

        m_iAdType = 3;

        m_bOpen = false;
        if (!ShowVideoAdForMini())
        {
            Invoke("LoadAdForDouble", 3f);
        }
    }

    /// 界面上下排布菜单，设置无用的菜单隐藏，
    public void OpenSpeedBtn(bool bOpen)
    {
        m_bSpeedShown = bOpen;
        m_aniSpeed.SetBool("bShowSpeedContainer", bOpen);
    }

    /// 界面上下排布菜单，设置无用的菜单隐藏，
    public void OpenSeatBtn(bool bOpen)
    {
        m_bSeatShown = bOpen;
        m_aniSeat.SetBool("bShowSeatContainer", bOpen);
    }

    /// 界面上下排布菜单，设置无用的菜单隐藏，
    public void OpenFoodBtn(bool bOpen)
    {
        m_bFoodShown = bOpen;
        m_aniFood.SetBool("bFoodShow", bOpen);
    }

    /// 新手指引步骤
    public void SetGuide(int iGuide)
    {
        if (iGuide > GameManager._Instance.m_iTotalGuide)
        {
            _DisGuide.SetActive(false);
            _GuideDialog.SetActive(false);


            GameManager._Instance._DisGuideForMain.SetActive(false);

            if (GameObject.Find("DlgFoodUpgrade") == null)
            {
                _TouchLayer.SetActive(true);
            }
            return;
        }
        _GuideDialog.SetActive(false);
        _Guide.SetActive(false);


        ResumeRightBtns();
        _DisGuide.SetActive(true);
        _TouchLayer.SetActive(false);
        _GuideMsg.SetActive(false);

        switch (iGuide)
        {
            case 0:
                m_guideFocus = _ImgSpeed;
                OpenSpeedBtn(true);
                break;
            case 1:
                m_guideFocus = _ImgSeat;
                OpenSeatBtn(true);
                break;
            case 2:
                m_guideFocus = GameObject.Find("FoodContainer/BtnUnlock").GetComponent<Image>();
                OpenFoodBtn(true);
                break;
            case 3:
                m_guideFocus = _ImgFood;
                break;
            case 4:
                m_guideFocus = GameObject.Find("DlgFoodUpgrade/DlgEffect/ImgRight").GetComponent<Image>();
                break;
            case 5:
                m_guideFocus = GameObject.Find("DlgFoodUpgrade/DlgEffect/ImgLeft").GetComponent<Image>();
                break;
            case 6:
                GameManager._Instance.m_iGuide += 1;
                _DisGuide.SetActive(false);
                _GuideDialog.SetActive(false);

                GameManager._Instance._DisGuideForMain.SetActive(false);

                Comm.SetGuideData();
                break;
        }

        if (iGuide < GameManager._Instance.m_iTotalGuide)
        {
            if (iGuide == 0 || iGuide == 1 || iGuide == 2)
            {
                Invoke("SetCircle", 1.0f);
            }
            else
            {
                SetCircle();
            }
        }
    }
    /// 设置指引灯光位置
    private void SetCircle()
    {
        _Guide.SetActive(true);

        string msg = "";
        Vector3 pos = new Vector3();
        _GuideDialog.SetActive(true);
        _GuideMsg.SetActive(true);

        switch (GameManager._Instance.m_iGuide)
        {
            case 0:
                msg = "点击可升级取餐、出菜速度";
                pos = new Vector3(_ImgSpeed.transform.position.x, _ImgSpeed.transform.position.y, _ImgSpeed.transform.position.z);
                break;
            case 1:
                msg = "点击可添加座位、顾客数量";
                pos = new Vector3(_ImgSeat.transform.position.x, _ImgSeat.transform.position.y, _ImgSeat.transform.position.z);
                break;
            case 2:
                msg = "点击可打开解锁菜品界面";

                GameObject objUnlock = GameObject.Find("FoodContainer/BtnUnlock");
                pos = new Vector3(objUnlock.transform.position.x, objUnlock.transform.position.y, objUnlock.transform.position.z);
                break;
            case 3:
                msg = "点击可解锁、升级菜品，以提高收益";
                pos = new Vector3(_ImgFood.transform.position.x, _ImgFood.transform.position.y, _ImgSeat.transform.position.z);
                break;
            case 4:
                msg = "点击向右翻页切换厨师";
                GameObject objRight = GameObject.Find("DlgFoodUpgrade/DlgEffect/ImgRight");
                pos = new Vector3(objRight.transform.position.x, objRight.transform.position.y, objRight.transform.position.z);
                break;
            case 5:
                msg = "点击向左翻页切换厨师";
                GameObject objLeft = GameObject.Find("DlgFoodUpgrade/DlgEffect/ImgLeft");
                pos = new Vector3(objLeft.transform.position.x, objLeft.transform.position.y, objLeft.transform.position.z);
                break;
        }

        _GuideDialogText.transform.parent.position = new Vector3(_GuideDialogText.transform.parent.position.x, pos.y - 240, _GuideDialogText.transform.parent.position.z);
        _GuideDialogText.GetComponent<Text>().text = msg;
        _GuideDialog.transform.position = pos;


        _Guide.GetComponent<CircleShaderController>().SetGuideFocus(m_guideFocus);

        DisDisGuide();
    }
    /// 关闭新手指引遮挡
    private void DisDisGuide()
    {
        _DisGuide.SetActive(false);
    }

    /// 停止播放广告提示动画
    public void StopLeftAdReminder()
    {
        m_aniLeftAd.SetBool("bLeftAdReminder", false);
    }
    [HideInInspector]
    public bool m_bShowFat = false;













    #region 右下角显示widget
    public GameObject _Chef1Disbar1;
    public GameObject _Chef1Disbar2;
    public GameObject _Chef1Disbar3;
    public GameObject _Chef1Disbar4;

    public GameObject _Chef2Disbar1;
    public GameObject _Chef2Disbar2;
    public GameObject _Chef2Disbar3;
    public GameObject _Chef2Disbar4;

    public GameObject _Chef3Disbar1;
    public GameObject _Chef3Disbar2;
    public GameObject _Chef3Disbar3;
    public GameObject _Chef3Disbar4;

    /// 关闭菜品升级界面
    public void OnDlgFoodUpgradeClose()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }

        EnableLock(true);
        m_mainCamera.PlayClose();
        _DlgFoodUpgrade.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// 菜品界面向右翻页（新手指引第4步）
    public void OnFoodPageRight()
    {
        if (!CheckClickForGuide(4))
        {
            return;
        }
        TurnFoodPage(1);
    }

    /// 菜品界面向左翻页（新手指引第5步）
    public void OnFoodPageLeft()
    {
        if (!CheckClickForGuide(5))
        {
            return;
        }
        TurnFoodPage(-1);
    }

    private void TurnFoodPage(int iStep)
    {
        m_mainCamera.PlaySwitchChef();
        m_iFoodPage = Math.Max(0, Math.Min(2, m_iFoodPage + iStep));
        GameObject.Find("DlgFoodUpgrade/DlgEffect/ScoreContainer").GetComponent<ScrollRect>().horizontalNormalizedPosition = m_iFoodPage / 2f;

        //设置新手引导
        GameManager._Instance.m_iGuide++;
        SetGuide(GameManager._Instance.m_iGuide);
    }

    private void InitDisbar()
    {
        _Chef1Disbar1.SetActive(true);
        _Chef1Disbar2.SetActive(true);
        _Chef1Disbar3.SetActive(true);
        _Chef1Disbar4.SetActive(true);

        _Chef2Disbar1.SetActive(true);
        _Chef2Disbar2.SetActive(true);
        _Chef2Disbar3.SetActive(true);
        _Chef2Disbar4.SetActive(true);

        _Chef3Disbar1.SetActive(true);
        _Chef3Disbar2.SetActive(true);
        _Chef3Disbar3.SetActive(true);
        _Chef3Disbar4.SetActive(true);
    }


    /// 点击菜品升级按钮，执行内容：显示菜品界面，关闭菜品界面，界面中菜品信息数值显示
    public void OnDlgFoodUpgrade()
    {
        if (!CheckClickForGuide(2))
        {
            return;
        }

        EnableLock(false);
        m_mainCamera.PlayDlgOpen();
        _DlgFoodUpgrade.SetActive(true);
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);

        ReflushFoodUpgradeDlg(Camera.main.GetComponent<MainCamera>()._CurrentCityName);

        //设置新手引导
        GameManager._Instance.m_iGuide++;
        SetGuide(GameManager._Instance.m_iGuide);
    }

    //解锁菜品方法
    public void OnFoodUpgradeUnLock(GameObject obj)
    {
        m_mainCamera.PlayUp();

        List<Food> listFood = GameObject.Find("GameManager").GetComponent<GameManager>().m_listFoods;
        double cost = 0;

        if (obj.transform.parent.parent.name == "ItemChef1")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefBlack.m_food1.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefBlack.m_levelFood1 = 1;
                }

            }
            if (obj.transform.parent.name == "ItemBar2")
            {

                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefBlack.m_food2.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefBlack.m_levelFood2 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar3")
            {


                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefBlack.m_food3.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefBlack.m_levelFood3 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar4")
            {


                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefBlack.m_food4.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefBlack.m_levelFood4 = 1;
                }
            }
        }

        if (obj.transform.parent.parent.name == "ItemChef2")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {

                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefWhite.m_food1.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefWhite.m_levelFood1 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar2")
            {

                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefWhite.m_food2.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefWhite.m_levelFood2 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar3")
            {


                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefWhite.m_food3.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefWhite.m_levelFood3 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar4")
            {

                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefWhite.m_food4.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefWhite.m_levelFood4 = 1;
                }
            }
        }

        if (obj.transform.parent.parent.name == "ItemChef3")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {

                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefRed.m_food1.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefRed.m_levelFood1 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar2")
            {


                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefRed.m_food2.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefRed.m_levelFood2 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar3")
            {


                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefRed.m_food3.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefRed.m_levelFood3 = 1;
                }
            }
            if (obj.transform.parent.name == "ItemBar4")
            {

                for (int i = 0; i < listFood.Count; i++)
                {
                    if (m_chefRed.m_food4.m_iFoodId == listFood[i].m_iFoodId)
                    {
                        cost = listFood[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
                if (GameManager._Instance.m_ulTotalMoney >= (ulong)cost)
                {
                    m_chefRed.m_levelFood4 = 1;
                }
            }
        }

        if (GameManager._Instance.m_ulTotalMoney < (ulong)cost)
        {
            return;
        }

        string strPrice = GameObject.Find(obj.transform.parent.parent.name + "/" + obj.transform.parent.name + "/Unlocked/Price").GetComponent<Text>().text;
        GameManager._Instance.m_ulTotalMoney -= (ulong)cost;

        ReflushFoodUpgradeDlg(Camera.main.GetComponent<MainCamera>()._CurrentCityName);
    }

    /// Pays the next level's price; false, and nothing paid, when the money is short.
    private bool SubForFoodUp(Chef chef, int iFoodIndex)
    {
        double cost = 0;

        switch (iFoodIndex)
        {
            case 1:
                switch (chef.m_levelFood1)
                {
                    case 0:
                        cost = chef.m_food1.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        cost = chef.m_food1.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        cost = chef.m_food1.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        cost = chef.m_food1.m_dLevel4UnlockPrice;
                        break;
                }
                break;
            case 2:
                switch (chef.m_levelFood2)
                {
                    case 0:
                        cost = chef.m_food2.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        cost = chef.m_food2.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        cost = chef.m_food2.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        cost = chef.m_food2.m_dLevel4UnlockPrice;
                        break;
                }
                break;
            case 3:
                switch (chef.m_levelFood3)
                {
                    case 0:
                        cost = chef.m_food3.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        cost = chef.m_food3.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        cost = chef.m_food3.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        cost = chef.m_food3.m_dLevel4UnlockPrice;
                        break;
                }
                break;
            case 4:
                switch (chef.m_levelFood4)
                {
                    case 0:
                        cost = chef.m_food4.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        cost = chef.m_food4.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        cost = chef.m_food4.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        cost = chef.m_food4.m_dLevel4UnlockPrice;
                        break;
                }
                break;
        }

        if (GameManager._Instance.m_ulTotalMoney < (ulong)cost)
        {
            return false;
        }

        GameManager._Instance.m_ulTotalMoney -= (ulong)cost;
        return true;
    }

    //菜品升级方法
    public void OnFoodUpgradeUp(GameObject obj)
	{
        if (!CheckClickForGuide(3)) {
            return;
        }

        m_mainCamera.PlayUp();

        if (obj.transform.parent.parent.name == "ItemChef1")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                if (SubForFoodUp(m_chefBlack, 1))
                {
                    m_chefBlack.m_levelFood1++;
                }
            }
            if (obj.transform.parent.name == "ItemBar2")
            {
                if (SubForFoodUp(m_chefBlack, 2))
                {
                    m_chefBlack.m_levelFood2++;
                }
            }
            if (obj.transform.parent.name == "ItemBar3")
            {
                if (SubForFoodUp(m_chefBlack, 3))
                {
                    m_chefBlack.m_levelFood3++;
                }
            }
            if (obj.transform.parent.name == "ItemBar4")
            {
                if (SubForFoodUp(m_chefBlack, 4))
                {
                    m_chefBlack.m_levelFood4++;
                }
            }
        }

        if (obj.transform.parent.parent.name == "ItemChef2")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                if (SubForFoodUp(m_chefWhite, 1))
                {
                    m_chefWhite.m_levelFood1++;
                }
            }
            if (obj.transform.parent.name == "ItemBar2")
            {
                if (SubForFoodUp(m_chefWhite, 2))
                {
                    m_chefWhite.m_levelFood2++;
                }
            }
            if (obj.transform.parent.name == "ItemBar3")
            {
                if (SubForFoodUp(m_chefWhite, 3))
                {
                    m_chefWhite.m_levelFood3++;
                }
            }
            if (obj.transform.parent.name == "ItemBar4")
            {
                if (SubForFoodUp(m_chefWhite, 4))
                {
                    m_chefWhite.m_levelFood4++;
                }
            }
        }

        if (obj.transform.parent.parent.name == "ItemChef3")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                if (SubForFoodUp(m_chefRed, 1))
                {
                    m_chefRed.m_levelFood1++;
                }
            }
            if (obj.transform.parent.name == "ItemBar2")
            {
                if (SubForFoodUp(m_chefRed, 2))
                {
                    m_chefRed.m_levelFood2++;
                }
            }
            if (obj.transform.parent.name == "ItemBar3")
            {
                if (SubForFoodUp(m_chefRed, 3))
                {
                    m_chefRed.m_levelFood3++;
                }
            }
            if (obj.transform.parent.name == "ItemBar4")
            {
                if (SubForFoodUp(m_chefRed, 4))
                {
                    m_chefRed.m_levelFood4++;
                }
            }
        }

        ReflushFoodUpgradeDlg(Camera.main.GetComponent<MainCamera>()._CurrentCityName);


        //设置新手引导
        GameManager._Instance.m_iGuide++;
        SetGuide(GameManager._Instance.m_iGuide);
    }

    /// <summary>
    /// Finds a state object of the dish dialog by its path under ScoreContainer, also while
    /// ResetFoodBtns has it hidden, where GameObject.Find would not see it.
    /// </summary>
    private GameObject FindFoodItem(string strPath)
    {
        return _DlgFoodUpgrade.transform.Find("DlgEffect/ScoreContainer/" + strPath).gameObject;
    }

    private void ResetFoodBtns()
    {
        for (int i = 1; i < 4; i++)
        {
            for (int j = 1; j < 5; j++)
            {
                FindFoodItem("ItemChef" + i + "/ItemBar" + j + "/Finish").SetActive(false);
                FindFoodItem("ItemChef" + i + "/ItemBar" + j + "/Up").SetActive(false);
                FindFoodItem("ItemChef" + i + "/ItemBar" + j + "/Locked").SetActive(false);
                FindFoodItem("ItemChef" + i + "/ItemBar" + j + "/Unlocked").SetActive(false);
                FindFoodItem("ItemChef" + i + "/ItemBar" + j + "/Disabled").SetActive(false);
            }
        }
    }

    ///刷新菜品界面
    public void ReflushFoodUpgradeDlg(string strCityName)
    {
        InitDisbar();
        m_chefBlack = GameObject.Find(strCityName + "/chefBlack/eye").GetComponent<Chef>();
        GameObject chefWhiteObj = GameObject.Find(strCityName + "/chefWhite/eye");
        GameObject chefRedObj = GameObject.Find(strCityName + "/chefRed/eye");

        //设置widget显示控制
        if (m_chefBlack != null)
        {
            _Chef1Disbar1.SetActive(false);
            _Chef1Disbar2.SetActive(false);
            _Chef1Disbar3.SetActive(false);
            _Chef1Disbar4.SetActive(false);
        }
        if (chefWhiteObj != null)
        {
            m_chefWhite = chefWhiteObj.GetComponent<Chef>();
            if (  m_chefWhite._Unlocked)
            {
                _Chef2Disbar1.SetActive(false);
                _Chef2Disbar2.SetActive(false);
                _Chef2Disbar3.SetActive(false);
                _Chef2Disbar4.SetActive(false);
            }
           
        }
        else
        {
            m_chefWhite = null; //本城白厨师未雇佣，不沿用别城的
            _Chef2Disbar1.SetActive(true);
            _Chef2Disbar2.SetActive(true);
            _Chef2Disbar3.SetActive(true);
            _Chef2Disbar4.SetActive(true);
        }
        if (chefRedObj != null)
        {
            m_chefRed = chefRedObj.GetComponent<Chef>();
            if (m_chefRed._Unlocked)
            {
                _Chef3Disbar1.SetActive(false);
                _Chef3Disbar2.SetActive(false);
                _Chef3Disbar3.SetActive(false);
                _Chef3Disbar4.SetActive(false);
            }
            
        }
        else
        {
            m_chefRed = null;

            _Chef3Disbar1.SetActive(true);
            _Chef3Disbar2.SetActive(true);
            _Chef3Disbar3.SetActive(true);
            _Chef3Disbar4.SetActive(true);
        }


        ResetFoodBtns();

        int levelBar1 = 0;
        int levelBar2 = 0;
        int levelBar3 = 0;
        int levelBar4 = 0;
        for (int i = 1; i < 4; i++)
        {
            #region 设置各个厨师的单价数值，图片
            if (i == 1)
            {
                levelBar1 = m_chefBlack.m_levelFood1;
                levelBar2 = m_chefBlack.m_levelFood2;
                levelBar3 = m_chefBlack.m_levelFood3;
                levelBar4 = m_chefBlack.m_levelFood4;

                GameObject.Find("ItemChef" + i + "/ItemBar1/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food1.m_dUnitPrice);
                GameObject.Find("ItemChef" + i + "/ItemBar2/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food2.m_dUnitPrice);
                GameObject.Find("ItemChef" + i + "/ItemBar3/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food3.m_dUnitPrice);
                GameObject.Find("ItemChef" + i + "/ItemBar4/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food4.m_dUnitPrice);

                GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food1.m_imgUp;
                GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food2.m_imgUp;
                GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food3.m_imgUp;
                GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food4.m_imgUp;

                GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<Image>().SetNativeSize();
                GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<Image>().SetNativeSize();
                GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<Image>().SetNativeSize();
                GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<Image>().SetNativeSize();

                GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);

                GameObject.Find("ItemChef" + i + "/ItemBar1/FoodName").GetComponent<Text>().text = m_chefBlack.m_food1.m_strFoodName_EN;
                GameObject.Find("ItemChef" + i + "/ItemBar2/FoodName").GetComponent<Text>().text = m_chefBlack.m_food2.m_strFoodName_EN;
                GameObject.Find("ItemChef" + i + "/ItemBar3/FoodName").GetComponent<Text>().text = m_chefBlack.m_food3.m_strFoodName_EN;
                GameObject.Find("ItemChef" + i + "/ItemBar4/FoodName").GetComponent<Text>().text = m_chefBlack.m_food4.m_strFoodName_EN;
            }
            if (i == 2)
            {
                if (m_chefWhite == null)
                {
                    levelBar1 = -1;
                    levelBar2 = -1;
                    levelBar3 = -1;
                    levelBar4 = -1;
                }
                else
                {
                    levelBar1 = m_chefWhite.m_levelFood1;
                    levelBar2 = m_chefWhite.m_levelFood2;
                    levelBar3 = m_chefWhite.m_levelFood3;
                    levelBar4 = m_chefWhite.m_levelFood4;

                    GameObject.Find("ItemChef" + i + "/ItemBar1/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food1.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar2/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food2.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar3/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food3.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar4/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food4.m_dUnitPrice);

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food1.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food2.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food3.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food4.m_imgUp;

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<Image>().SetNativeSize();
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<Image>().SetNativeSize();
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<Image>().SetNativeSize();
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<Image>().SetNativeSize();

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodName").GetComponent<Text>().text = m_chefWhite.m_food1.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodName").GetComponent<Text>().text = m_chefWhite.m_food2.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodName").GetComponent<Text>().text = m_chefWhite.m_food3.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodName").GetComponent<Text>().text = m_chefWhite.m_food4.m_strFoodName_EN;
                }

            }


            if (i == 3)
            {
                if (m_chefRed == null)
                {
                    levelBar1 = -1;
                    levelBar2 = -1;
                    levelBar3 = -1;
                    levelBar4 = -1;
                }
                else
                {
                    levelBar1 = m_chefRed.m_levelFood1;
                    levelBar2 = m_chefRed.m_levelFood2;
                    levelBar3 = m_chefRed.m_levelFood3;
                    levelBar4 = m_chefRed.m_levelFood4;

                    GameObject.Find("ItemChef" + i + "/ItemBar1/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food1.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar2/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food2.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar3/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food3.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar4/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food4.m_dUnitPrice);

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food1.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food2.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food3.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food4.m_imgUp;

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<Image>().SetNativeSize();
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<Image>().SetNativeSize();
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<Image>().SetNativeSize();
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<Image>().SetNativeSize();

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1.0f);

                    GameObject.Find("ItemChef" + i + "/ItemBar1/FoodName").GetComponent<Text>().text = m_chefRed.m_food1.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar2/FoodName").GetComponent<Text>().text = m_chefRed.m_food2.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar3/FoodName").GetComponent<Text>().text = m_chefRed.m_food3.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar4/FoodName").GetComponent<Text>().text = m_chefRed.m_food4.m_strFoodName_EN;
                }
            }
            #endregion


            #region 升级状态
            switch (levelBar1)
            {
                case 0:
                    FindFoodItem("ItemChef" + i + "/ItemBar1/Locked").SetActive(true);
                    break;
                case 1:
                    FindFoodItem("ItemChef" + i + "/ItemBar1/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food1.m_dLevel2UnlockPrice);
                        if (m_chefBlack.m_food1.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food1.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food1.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food1.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food1.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 2:
                    FindFoodItem("ItemChef" + i + "/ItemBar1/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food1.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food1.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food1.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food1.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food1.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food1.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 3:
                    FindFoodItem("ItemChef" + i + "/ItemBar1/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food1.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food1.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food1.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food1.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food1.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food1.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar1/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 4:
                    FindFoodItem("ItemChef" + i + "/ItemBar1/Finish").SetActive(true);
                    break;
            }

            switch (levelBar2)
            {
                case 0:
                    if (levelBar1 == 4)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar2/Unlocked").SetActive(true);
                    }
                    else
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar2/Locked").SetActive(true);
                    }
                    if (i == 1)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar2/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel1UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar2/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel1UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar2/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel1UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 1:
                    FindFoodItem("ItemChef" + i + "/ItemBar2/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel2UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 2:
                    FindFoodItem("ItemChef" + i + "/ItemBar2/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 3:
                    FindFoodItem("ItemChef" + i + "/ItemBar2/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar2/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 4:
                    FindFoodItem("ItemChef" + i + "/ItemBar2/Finish").SetActive(true);
                    break;
            }

            switch (levelBar3)
            {
                case 0:
                    if (levelBar2 == 4)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar3/Unlocked").SetActive(true);
                    }
                    else
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar3/Locked").SetActive(true);
                    }
                    if (i == 1)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar3/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel1UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar3/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel1UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar3/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel1UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 1:
                    FindFoodItem("ItemChef" + i + "/ItemBar3/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel2UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 2:
                    FindFoodItem("ItemChef" + i + "/ItemBar3/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 3:
                    FindFoodItem("ItemChef" + i + "/ItemBar3/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar3/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 4:
                    FindFoodItem("ItemChef" + i + "/ItemBar3/Finish").SetActive(true);
                    break;
            }

            switch (levelBar4)
            {
                case 0:
                    if (levelBar3 == 4)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar4/Unlocked").SetActive(true);
                    }
                    else
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar4/Locked").SetActive(true);
                    }
                    if (i == 1)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar4/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel1UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar4/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel1UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        FindFoodItem("ItemChef" + i + "/ItemBar4/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel1UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }

                    break;
                case 1:
                    FindFoodItem("ItemChef" + i + "/ItemBar4/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel2UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 2:
                    FindFoodItem("ItemChef" + i + "/ItemBar4/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 3:
                    FindFoodItem("ItemChef" + i + "/ItemBar4/Up").SetActive(true);

                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney)
                        {
                            FindFoodItem("ItemChef" + i + "/ItemBar4/Disabled").SetActive(true);
                        }
                    }
                    break;
                case 4:
                    FindFoodItem("ItemChef" + i + "/ItemBar4/Finish").SetActive(true);
                    break;
            }

            GameObject.Find("ItemChef" + i + "/ItemBar1/Number").GetComponent<Text>().text = "x" + levelBar1;
            GameObject.Find("ItemChef" + i + "/ItemBar2/Number").GetComponent<Text>().text = "x" + levelBar2;
            GameObject.Find("ItemChef" + i + "/ItemBar3/Number").GetComponent<Text>().text = "x" + levelBar3;
            GameObject.Find("ItemChef" + i + "/ItemBar4/Number").GetComponent<Text>().text = "x" + levelBar4;
            #endregion

            GameManager._Instance.CheckFoodForAllChef();
        }
    }

    /// 厨师切换界面关闭，更换厨师效果
    public void OnDlgChefUpgradeClose()
    {
        EnableLock(true);

        m_mainCamera.PlayClose();
        _DlgChefUpgrade.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// 初始化从菜单按钮到厨师切换界面的事件
    public void OnChefMain()
    {

        EnableLock(false);

        m_mainCamera.PlayDlgOpen();
        _DlgChefUpgrade.SetActive(true);
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);
        _BtnRight.SetActive(true);
        _BtnLeft.SetActive(true);
        m_iChefUpgradeIndex = 1;
        m_aniChefUpgrade = GameObject.Find("Canvas/DlgChefUpgrade/AniContainer/ChefContainer").GetComponent<Animator>();

        InitChefUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName, true);
    }

    private void ResetChefUpgradeBtns()
    {
        string[] strChef = new string[3] { "ChefBlack", "ChefWhite", "ChefRed" };
        string[] strType = new string[3] { "Color", "Flavor", "Taste" };
        //设置打开界面的预览
        for (int i = 0; i < strChef.Length; i++)
        {
            string strChefPath = "DlgChefUpgrade/AniContainer/ChefContainer/" + strChef[i] + "/";
            for (int j = 0; j < strType.Length; j++)
            {
                string strTypePath = strChefPath + strType[j] + "/";
                GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = 0;
                GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = "0%";
            }
        }

        _wColorBtnUpgrade.SetActive(false);
        _wColorBtnUnlocked.SetActive(false);
        _wColorBtnLocked.SetActive(false);
        _wColorBtnFinish.SetActive(false);
        _wColorBtnDisabled.SetActive(false);

        _wFlavorBtnUpgrade.SetActive(false);
        _wFlavorBtnUnlocked.SetActive(false);
        _wFlavorBtnLocked.SetActive(false);
        _wFlavorBtnFinish.SetActive(false);
        _wFlavorBtnDisabled.SetActive(false);


        _wTasteBtnUpgrade.SetActive(false);
        _wTasteBtnUnlocked.SetActive(false);
        _wTasteBtnLocked.SetActive(false);
        _wTasteBtnFinish.SetActive(false);
        _wTasteBtnDisabled.SetActive(false);

        _bColorBtnUpgrade.SetActive(false);
        _bColorBtnUnlocked.SetActive(false);
        _bColorBtnLocked.SetActive(false);
        _bColorBtnFinish.SetActive(false);
        _bColorBtnDisabled.SetActive(false);

        _bFlavorBtnUpgrade.SetActive(false);
        _bFlavorBtnUnlocked.SetActive(false);
        _bFlavorBtnLocked.SetActive(false);
        _bFlavorBtnFinish.SetActive(false);
        _bFlavorBtnDisabled.SetActive(false);

        _bTasteBtnUpgrade.SetActive(false);
        _bTasteBtnUnlocked.SetActive(false);
        _bTasteBtnLocked.SetActive(false);
        _bTasteBtnFinish.SetActive(false);
        _bTasteBtnDisabled.SetActive(false);

        _rColorBtnUpgrade.SetActive(false);
        _rColorBtnUnlocked.SetActive(false);
        _rColorBtnLocked.SetActive(false);
        _rColorBtnFinish.SetActive(false);
        _rColorBtnDisabled.SetActive(false);

        _rFlavorBtnUpgrade.SetActive(false);
        _rFlavorBtnUnlocked.SetActive(false);
        _rFlavorBtnLocked.SetActive(false);
        _rFlavorBtnFinish.SetActive(false);
        _rFlavorBtnDisabled.SetActive(false);

        _rTasteBtnUpgrade.SetActive(false);
        _rTasteBtnUnlocked.SetActive(false);
        _rTasteBtnLocked.SetActive(false);
        _rTasteBtnFinish.SetActive(false);
        _rTasteBtnDisabled.SetActive(false);
    }

    /// 每个厨师升级界面中按钮状态的切换
    public void OnChefUpgradeBtn(GameObject obj)
    {
        m_mainCamera.PlayUp();
        string strChef = obj.transform.parent.parent.name;
        string strType = obj.transform.parent.name;

        //按显示的价格只为点击的技能付款，钱不够则不升级
        string strCity = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        Chef chef = strChef == "ChefBlack" ? m_chefBlack : (strChef == "ChefWhite" ? m_chefWhite : m_chefRed);
        ulong ulPrice = strType == "Color" ? m_valueConfig.dtColor[strCity][chef.m_iLevelColor].ulPrice
            : (strType == "Flavor" ? m_valueConfig.dtFlavor[strCity][chef.m_iLevelFlavor].ulPrice : m_valueConfig.dtTaste[strCity][chef.m_iLevelTaste].ulPrice);
        if (GameManager._Instance.m_ulTotalMoney < ulPrice)
        {
            return;
        }
        GameManager._Instance.m_ulTotalMoney -= ulPrice;

        if (strChef == "ChefBlack")
        {
            if (strType == "Color")
            {
                m_chefBlack.m_iLevelColor++;
            }
            if (strType == "Flavor")
            {
                m_chefBlack.m_iLevelFlavor++;
            }
            if (strType == "Taste")
            {
                m_chefBlack.m_iLevelTaste++;
            }
        }
        if (strChef == "ChefWhite")
        {
            if (strType == "Color")
            {
                m_chefWhite.m_iLevelColor++;
            }
            if (strType == "Flavor")
            {
                m_chefWhite.m_iLevelFlavor++;
            }
            if (strType == "Taste")
            {
                m_chefWhite.m_iLevelTaste++;
            }
        }
        if (strChef == "ChefRed")
        {
            if (strType == "Color")
            {
                m_chefRed.m_iLevelColor++;
            }
            if (strType == "Flavor")
            {
                m_chefRed.m_iLevelFlavor++;
            }
            if (strType == "Taste")
            {
                m_chefRed.m_iLevelTaste++;
            }
        }

        InitChefUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName, true);
    }

    public void InitChefUpgrade(string strCityName, bool bSelf)
    {
        ResetChefUpgradeBtns();
        m_chefBlack = GameObject.Find(strCityName + "/chefBlack/eye").GetComponent<Chef>();
        GameObject chefWhiteObj = GameObject.Find(strCityName + "/chefWhite/eye");
        GameObject chefRedObj = GameObject.Find(strCityName + "/chefRed/eye");

        if (chefWhiteObj != null)
        {
            m_chefWhite = chefWhiteObj.GetComponent<Chef>();
        }
        else
        {
            m_chefWhite = null; //本城白厨师未雇佣，不沿用别城的
            _wColorBtnLocked.SetActive(true);
            _wFlavorBtnLocked.SetActive(true);
            _wTasteBtnLocked.SetActive(true);
        }

        if (chefRedObj != null)
        {
            m_chefRed = chefRedObj.GetComponent<Chef>();
        }
        else
        {
            m_chefRed = null;
            _rColorBtnLocked.SetActive(true);
            _rFlavorBtnLocked.SetActive(true);
            _rTasteBtnLocked.SetActive(true);
        }
        int bLevelColor = m_chefBlack.m_iLevelColor;
        int bLevelFlavor = m_chefBlack.m_iLevelFlavor;
        int bLevelTaste = m_chefBlack.m_iLevelTaste;

        int wLevelColor = 0, wLevelFlavor = 0, wLevelTaste = 0;
        if (m_chefWhite != null)
        {
            wLevelColor = m_chefWhite.m_iLevelColor;
            wLevelFlavor = m_chefWhite.m_iLevelFlavor;
            wLevelTaste = m_chefWhite.m_iLevelTaste;
        }

        int rLevelColor = 0, rLevelFlavor = 0, rLevelTaste = 0;
        if (m_chefRed != null)
        {
            rLevelColor = m_chefRed.m_iLevelColor;
            rLevelFlavor = m_chefRed.m_iLevelFlavor;
            rLevelTaste = m_chefRed.m_iLevelTaste;
        }

        List<ItemCFT> listColor = m_valueConfig.dtColor[strCityName];
        List<ItemCFT> listFlavor = m_valueConfig.dtFlavor[strCityName];
        List<ItemCFT> listTaste = m_valueConfig.dtTaste[strCityName];

        string[] strChef = new string[3] { "ChefBlack", "ChefWhite", "ChefRed" };
        string[] strType = new string[3] { "Color", "Flavor", "Taste" };
        for (int i = 0; i < strChef.Length; i++)
        {
            string strChefPath = "DlgChefUpgrade/AniContainer/ChefContainer/" + strChef[i] + "/";
            for (int j = 0; j < strType.Length; j++)
            {
                string strTypePath = strChefPath + strType[j] + "/";
                if (i == 0)
                {
                    if (!m_chefBlack._Unlocked)
                    {
                        _bColorBtnLocked.SetActive(true);
                        _bFlavorBtnLocked.SetActive(true);
                        _bTasteBtnLocked.SetActive(true);
                    }
                    else
                    {
                        if (j == 0)
                        {
                            if (bLevelColor == 0)
                            {
                                _bColorBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[bLevelColor].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = bLevelColor * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = bLevelColor * 10 + "%";
                            if (listColor[bLevelColor].ulPrice == 0)
                            {
                                _bColorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _bColorBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[bLevelColor].ulPrice);
                            }
                            if (listColor[bLevelColor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _bColorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listColor[bLevelColor].ulPrice;
                                }
                            }
                        }
                        if (j == 1)
                        {
                            if (bLevelFlavor == 0)
                            {
                                _bFlavorBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[bLevelFlavor].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = bLevelFlavor * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = bLevelFlavor * 10 + "%";
                            if (listFlavor[bLevelFlavor].ulPrice == 0)
                            {
                                _bFlavorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _bFlavorBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[bLevelFlavor].ulPrice);
                            }
                            if (listFlavor[bLevelFlavor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _bFlavorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listFlavor[bLevelFlavor].ulPrice;
                                }
                            }
                        }
                        if (j == 2)
                        {
                            if (bLevelTaste == 0)
                            {
                                _bTasteBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[bLevelTaste].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = bLevelTaste * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = bLevelTaste * 10 + "%";
                            if (listTaste[bLevelTaste].ulPrice == 0)
                            {
                                _bTasteBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _bTasteBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[bLevelTaste].ulPrice);
                            }
                            if (listTaste[bLevelTaste].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _bTasteBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listTaste[bLevelTaste].ulPrice;
                                }
                            }
                        }
                    }
                }

                if (i == 1)
                {
                    if (m_chefWhite == null)
                    {
                        _wColorBtnLocked.SetActive(true);
                        _wFlavorBtnLocked.SetActive(true);
                        _wTasteBtnLocked.SetActive(true);
                    }
                    else
                    {
                        if (j == 0)
                        {
                            if (wLevelColor == 0)
                            {
                                _wColorBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[wLevelColor].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = wLevelColor * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = wLevelColor * 10 + "%";
                            if (listColor[wLevelColor].ulPrice == 0)
                            {
                                _wColorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _wColorBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[wLevelColor].ulPrice);
                            }
                            if (listColor[wLevelColor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _wColorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listColor[wLevelColor].ulPrice;
                                }
                            }
                        }
                        if (j == 1)
                        {
                            if (wLevelFlavor == 0)
                            {
                                _wFlavorBtnUnlocked.SetActive(true);

                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[wLevelFlavor].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = wLevelFlavor * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = wLevelFlavor * 10 + "%";
                            if (listFlavor[wLevelFlavor].ulPrice == 0)
                            {
                                _wFlavorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _wFlavorBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[wLevelFlavor].ulPrice);
                            }
                            if (listFlavor[wLevelFlavor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _wFlavorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listFlavor[wLevelFlavor].ulPrice;
                                }
                            }
                        }
                        if (j == 2)
                        {
                            if (wLevelTaste == 0)
                            {
                                _wTasteBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[wLevelTaste].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = wLevelTaste * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = wLevelTaste * 10 + "%";
                            if (listTaste[wLevelTaste].ulPrice == 0)
                            {
                                _wTasteBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _wTasteBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[wLevelTaste].ulPrice);
                            }
                            if (listTaste[wLevelTaste].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _wTasteBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listTaste[wLevelTaste].ulPrice;
                                }
                            }
                        }
                    }

                }

                if (i == 2)
                {
                    if (m_chefRed == null)
                    {
                        _rColorBtnLocked.SetActive(true);
                        _rFlavorBtnLocked.SetActive(true);
                        _rTasteBtnLocked.SetActive(true);
                    }
                    else
                    {
                        if (j == 0)
                        {
                            if (rLevelColor == 0)
                            {
                                _rColorBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[rLevelColor].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = rLevelColor * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = rLevelColor * 10 + "%";
                            if (listColor[rLevelColor].ulPrice == 0)
                            {
                                _rColorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _rColorBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[rLevelColor].ulPrice);
                            }
                            if (listColor[rLevelColor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _rColorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listColor[rLevelColor].ulPrice;
                                }
                            }
                        }
                        if (j == 1)
                        {
                            if (rLevelFlavor == 0)
                            {
                                _rFlavorBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[rLevelFlavor].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = rLevelFlavor * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = rLevelFlavor * 10 + "%";
                            if (listFlavor[rLevelFlavor].ulPrice == 0)
                            {
                                _rFlavorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _rFlavorBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[rLevelFlavor].ulPrice);
                            }
                            if (listFlavor[rLevelFlavor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _rFlavorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listFlavor[rLevelFlavor].ulPrice;
                                }
                            }
                        }
                        if (j == 2)
                        {
                            if (rLevelTaste == 0)
                            {
                                _rTasteBtnUnlocked.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[rLevelTaste].ulPrice);
                            }
                            GameObject.Find(strTypePath + "Slider").GetComponent<Slider>().value = rLevelTaste * 10;
                            GameObject.Find(strTypePath + "TxtVal").GetComponent<Text>().text = rLevelTaste * 10 + "%";
                            if (listTaste[rLevelTaste].ulPrice == 0)
                            {
                                _rTasteBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _rTasteBtnUpgrade.SetActive(true);
                                GameObject.Find(strTypePath + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[rLevelTaste].ulPrice);
                            }
                            if (listTaste[rLevelTaste].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _rTasteBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listTaste[rLevelTaste].ulPrice;
                                }
                            }
                        }
                    }
                }

            }
        }
    }

    /// 打开或关闭右下角速度按钮菜单
    public void OnUpgradeSpeedContainer()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }

        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        m_fTimeCount = 0;
        if (!m_bSpeedShown)
        {
            m_bSpeedShown = true;
        }
        else
        {
            m_bSpeedShown = false;
        }
        m_aniSpeed.SetBool("bShowSpeedContainer", m_bSpeedShown);
    }

    /// 打开或关闭右下角座位按钮菜单
    public void OnUpgradeSeatContainer()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }

        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        m_fTimeCount = 0;
        if (!m_bSeatShown)
        {
            m_bSeatShown = true;
        }
        else
        {
            m_bSeatShown = false;
        }
        m_aniSeat.SetBool("bShowSeatContainer", m_bSeatShown);
    }

    /// 打开或关闭右下角菜品按钮菜单
    public void OnUpgradeFoodContainer()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }

        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        m_fTimeCount = 0;
        if (!m_bFoodShown)
        {
            m_bFoodShown = true;
        }
        else
        {
            m_bFoodShown = false;
        }
        m_aniFood.SetBool("bFoodShow", m_bFoodShown);
    }


    public int m_iFoodPage;

    #endregion


    #region 红包
    private bool m_bRewardEnlarge = false;
    private bool m_bRewardLessen = false;
    private bool m_bRewardMove = false;
    private bool m_bCanAni = false;
    private GameObject m_objReward;
    private double m_dTip;
    private TextMeshPro m_textReward;
    private bool m_bResume = false;
    private float m_fLessenSpeed =6.0f;
    private float m_fMoveSpeed = 50f;

    /// 点击钱包按钮
    public void OnClickWallet()
    {
        if (!CheckClickForGuide(-1))
        {
            return;
        }
         
         
        m_bAfterAd = false;

        m_bOpen = false;
        m_bUserClick = true;
        m_iAdType = 4;

        if (!ShowVideoAdForMini())
        {
            print("视频广告错误 3892");
            return;
        }
    }

    private void CreateAniReward()
    {
        GameObject objRes = Resources.Load<GameObject>("Prefabs/WalletReward");
        if (objRes)
        {
            Vector3 pos= new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -6);
            m_objReward = Instantiate(objRes, pos, Quaternion.identity);
            if (m_objReward)
            {
                m_objReward.GetComponentInChildren<TextMeshPro>().text = "<size=10>+</size>" + Comm.ConvertToUnit(m_dTip);

                    m_bRewardEnlarge = true;
               
               
            }
            else
            {
                print("m_objReward is null");
            }
        }
        else
        {
            print("objRes is null");
        }
    }

    /// 钱包按钮的广告播放完毕以后，弹出对应的弹出界面
    private void ShowDlgForWallet()
    {

        m_dTip = SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * UnityEngine.Random.Range(40000, 100000);
        _DlgWalletBonus.SetActive(true);
        GameObject.Find("DlgWalletBonus/Container/TxtValue").GetComponent<Text>().text = Comm.ConvertToUnit(m_dTip);
        Camera.main.GetComponent<MainCamera>().PlayCoin();
    }

    /// 点击领取钱包的奖金
    public void OnClickBonus()
    {
        _DlgWalletBonus.SetActive(false);
        GameManager._Instance.m_ulTotalMoney += (ulong)m_dTip;
        GameManager._Instance.ShowTotalMoney();
        Camera.main.GetComponent<MainCamera>().PlayTip();

    }


    /// <summary>
    /// 钱包图片变大到15
    /// </summary>
    private void RewardEnlarge()
    {
        if (m_bRewardEnlarge)
        {
            if (!m_textReward)
            {
                m_textReward = m_objReward.GetComponentInChildren<TextMeshPro>();
            }
            m_textReward.fontSize+= 3;

            if (m_textReward.fontSize >= 15)
            {
                m_bRewardEnlarge = false;

                Invoke("SetToTotal", 1);


            }
        }
    }

    private void SetToTotal()
    {
        m_bRewardMove = true;
        m_bRewardLessen = true;
    }

    private void RewardLessen()
    {
        if (m_bRewardLessen)
        {
            if (!m_objReward)
            {
                print("m_objReward is null");
                return;
            }
            if (!m_textReward)
            {
                m_textReward = m_objReward.GetComponentInChildren<TextMeshPro>();
            }
            m_textReward.fontSize-=3;
            if (m_textReward.fontSize  <= 8)
            {
                m_bRewardLessen = false;
            }
        }
    }

    /// <summary>
    /// 移动位置
    /// </summary>
    private void RewardMove()
    {
        if (m_bRewardMove)
        {

            
            m_objReward.transform.Translate((Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position) - m_objReward.transform.position).normalized * Time.unscaledDeltaTime * m_fMoveSpeed);
            if (Vector3.Distance(Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position), m_objReward.transform.position) <= 2f)
            {
                m_bRewardMove = false;
                m_bCanAni = true;
              
                if (m_objReward)
                {
                    Destroy(m_objReward);
                }

                Camera.main.GetComponent<MainCamera>().PlayTip();
            }
        }
    }

    /// <summary>
    /// 总现金增长动画
    /// </summary>
    private void AniTotalMoney()
    {
        if (m_bCanAni)
        {
            if (m_bResume)
            {
                m_text.fontSize += 5;
                if (m_text.fontSize >= 30)
                {
                    m_text.fontSize = 30;
                    m_bCanAni = false;
                    GameManager._Instance.m_ulTotalMoney += (ulong)m_dTip;
                    GameManager._Instance.ShowTotalMoney();
                }
            }
            else
            {
                m_text.fontSize -= 5;
                if (m_text.fontSize <= 15 )
                {
                    m_bResume = true;
                }
            }

        }
    }

    /// 执行方法
    void AniReward()
    {
        RewardEnlarge();
        RewardLessen();
        RewardMove();
        AniTotalMoney();
    }
    #endregion

    /// show Banner ad
    private void ShowBannerAd()
    {
#if  UNITY_ANDROID
        if (m_jo == null)
        {
            print("m_jo is mull");
            return;
        }

        if (!m_jo.Call<bool>("IsBannerAdLoaded"))
        {
            return;
        }
        m_jo.Call("ShowBannerAd");
#endif
    }



    /// 只有界面没有被选择才能被点击
    public bool CanClick()
    {
        if (_DlgSetting.activeSelf || _DlgOfflineRewards.activeSelf || _DlgQuit.activeSelf || _DlgChefUnlocked.activeSelf
            || _DlgChefUpgrade.activeSelf || _DlgAdv.activeSelf || _DlgWalletBonus.activeSelf
            || m_objGameChange != null || _DlgFoodUpgrade.activeSelf)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 新手指引阶段一些数据置死
    /// </summary>
    public bool CheckClickForGuide(int iCurrent)
    {
        if (GameManager._Instance.m_iTotalGuide < GameManager._Instance.m_iGuide || GameManager._Instance.m_iGuide == iCurrent)
        {
            if (iCurrent == 5)
            {
                GameObject.Find("DlgFoodUpgrade/DlgEffect/ScoreContainer").GetComponent<ScrollRect>().enabled = true;
            }
            return true;
        }

        return false;
    }


    /// 停止总金额和钱包的动画并复位
    void ResumeAni()
    {
        GameManager._Instance.m_tfTotalMoney.DOKill(false);
        GameManager._Instance.m_tfTotalMoney.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        m_wallet.transform.GetChild(0).DOKill(false);
        m_wallet.transform.GetChild(0).eulerAngles = new Vector3(0, 0, 0);
    }
}
