/*
 * Runs the main game session. On Awake it restores the saved state. After Start it adds the city
 * prefabs city3 to city10 over about a minute. It autosaves to a main file, copies that file to a
 * backup, and credits money for time spent away. Saving walks the live scene of all ten cities and
 * writes their chefs, chairs, finish points, customers and conveyor belts as one JSON Save.
 * Loading tries the main file, then the backup, and treats failure of both as a new game. Update
 * drives the clocks for the money label, the autosaves and the Escape quit path, while the Check
 * methods compare upgrade prices with m_ulTotalMoney to toggle warning icons for the city the
 * camera shows.
 */
using DG.Tweening;
using LitJson;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake publishes this object through the static _Instance. Awake also needs Camera.main with a
/// MainCamera component and an assigned _DisGuideForMain, because ResumeBaseData uses both before
/// any Start runs.
/// </summary>
public class GameManager : MonoBehaviour {
	/// <summary>
	/// Number of guide steps. While m_iGuide is below it the guide overlay stays on, and the Escape
	/// quit path needs m_iGuide strictly above it.
	/// </summary>
	public int m_iTotalGuide = 6;
    /// <summary>
    /// Warning icons switched on and off by CheckSpeed, CheckSeat and CheckFoodForAllChef.
    /// </summary>
    public GameObject _SpeedWarning;
    public GameObject _SeatWaring;
    public GameObject _FoodWaring;
    [HideInInspector]
    public static GameManager _Instance;
    [HideInInspector]
    public Save m_save;
    /// <summary>
    /// Whole seconds between the saved timestamp and the last GetOfflineRewards call on the
    /// non-mini path.
    /// </summary>
    int m_iOfflineSeconds = 0;
    [HideInInspector]
    public List<Food> m_listFoods = null;
    private UIManager m_uiManager;
    /// <summary>
    /// Current money. GetArchiveData stores it as a decimal string and ResumeBaseData reads it back
    /// with ulong.Parse.
    /// </summary>
    public ulong m_ulTotalMoney = 0;
    /// <summary>
    /// Money a new game starts with when no save loads.
    /// </summary>
    private ulong m_ulInitMoney = 10000;
    /// <summary>
    /// Seconds since the Unix epoch (UTC) at the last save. It stays 0 when no save loaded, and
    /// GetOfflineRewards then pays nothing.
    /// </summary>
    private double m_dOfflineTimestamp = 0;
    [HideInInspector]
    public ValueConfig m_valueConfig = null;
    [HideInInspector]
    public float m_fMulCoin = 1;
    /// <summary>
    /// Unlocked cities, counted from the save or set to 1 for a new game. It scales the offline
    /// reward linearly and the background reward by its square.
    /// </summary>
    public int m_iUnlockCityNumber = 0;
    /// <summary>
    /// Unix-epoch seconds when the app last lost focus or was paused; the resume handlers subtract
    /// it from the current time.
    /// </summary>
    private double m_dBgSeconds;
    private bool m_bFromBg = false; // 是否从后台到前台
    private bool m_bProcessed = false; // 是否已经处理过FromBg
    /// <summary>
    /// Set back to true every 3 seconds by Update; this class never sets it to false.
    /// </summary>
    public bool m_bCanReflush = true;
    public int m_iGuide = 0;
    /// <summary>
    /// Found by name in Start and shaken by AniTotalMoney when the label text changes.
    /// </summary>
    public Transform m_tfTotalMoney = null;
    public GameObject _DisGuideForMain = null;
    /// <summary>
    /// Next city that LoadForInterval creates. It starts at 5 because StartLoad already handles
    /// city3 and city4.
    /// </summary>
    private int m_iCityIndex = 5;
    /// <summary>
    /// Per-frame timers: m_fTimeCount refreshes the label each second, m_tcSave writes the main
    /// save every 20 s, m_tcSave2 copies it to the backup every 40 s, and m_tcReflush re-arms
    /// m_bCanReflush every 3 s.
    /// </summary>
    private float m_fTimeCount = 0;
    private float m_tcSave = 0;
    private float m_tcSave2 = 0;
    private float m_tcReflush = 0;
    /// <summary>
    /// Passed as the duration and strength of DOShakeScale in AniTotalMoney.
    /// </summary>
    public float _DoParm1;
    public float _DoParm2;

    void Awake() {
        _Instance = this;
        m_valueConfig = new ValueConfig();
        //初始化Food
        FoodStore foodStore = new FoodStore();
        m_listFoods = foodStore.m_listFoods;
        // Loading here, in Awake, sets money, guide state and the SceneParam flags before any
        // Start reads them.
        ResumeBaseData();
    }

    // Start is called before the first frame update
    void Start()
    {
        // An object tagged UIManager must exist, or GetComponent on null throws and
        // ResumeForChange, ShowQuitDlg and the food page calls fail later.
        m_uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();
        // Two staggered loads: cities 3 and 4 after half a second, then one more city every 10
        // seconds from city5, so city10 arrives about 60 seconds after Start.
        Invoke("StartLoad", 0.5f);
        Invoke("LoadForInterval", 10f);
        m_tfTotalMoney = GameObject.Find("TotalMoney").transform;
    }
    private void StartLoad()
    {
        for (int i = 3; i <= 4; i++)
        {
            string strCityName = "city" + i;
            GameObject tmpResult = GameObject.Find(strCityName);
            // Skips a city that is already in the scene, for example after LoadScenesImmediately
            // created it.
            if (tmpResult == null)
            {
                GameObject tempCity = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName));
                // Cities are stacked 35.14 units apart on y; city3 lands at 2 * 35.14 + 6.56 =
                // 76.84.
                tempCity.transform.localPosition = new Vector3(-0.15f, ((i - 1) * 35.14f + 6.56f), 0);
                tempCity.name = strCityName;
            }
        }
    }

    /// <summary>
    /// Self-rescheduling loader. Each call creates at most one city and then re-invokes itself 10 s
    /// later until city10 has been handled.
    /// </summary>
    void LoadForInterval()
    {
        string strCityName = "city" + m_iCityIndex;
        GameObject tmpResult = GameObject.Find(strCityName);
        if (tmpResult == null)
        {
            GameObject tempCity = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName));
            tempCity.transform.localPosition = new Vector3(-0.15f, ((m_iCityIndex - 1) * 35.14f + 6.56f), 0);
            tempCity.name = strCityName;
        }
        m_iCityIndex++;

        // After city10 the index becomes 11, so the chain stops and never asks for a city11
        // prefab.
        if (m_iCityIndex > 10)
        {
            return;
        }

        Invoke("LoadForInterval", 10f);
    }

    /// <summary>
    /// 立即加载场景
    /// </summary>
    /// <param name="bAll"></param>
    /// <param name="iCity"></param>
    public void LoadScenesImmediately(bool bAll, int iCity)
    {
        // When city10 exists the method does nothing in either mode, even for a different iCity.
        if (GameObject.Find("city10") != null)
        {
            return;
        }

        // bAll creates every missing city from 3 to 10 at once. Any LoadForInterval calls still
        // pending then find each city already present and create nothing.
        if (bAll)
        {
            for (int i = 3; i <= 10; i++)
            {
                string strCityName = "city" + i;
                GameObject tmpResult = GameObject.Find(strCityName);
                if (tmpResult == null)
                {
                    GameObject tempCity = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName));
                    tempCity.transform.localPosition = new Vector3(-0.15f, ((i - 1) * 35.14f + 6.56f), 0);
                    tempCity.name = strCityName;
                }
            }
        }
        else
        {
            // Single-city mode uses the same placement formula, so iCity 7 lands at y = 6 * 35.14
            // + 6.56 = 217.4.
            string strCityName = "city" + iCity;
            GameObject tmpResult = GameObject.Find(strCityName);
            if (tmpResult == null)
            {
                GameObject tempCity = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName));
                tempCity.transform.localPosition = new Vector3(-0.15f, ((iCity - 1) * 35.14f + 6.56f), 0);
                tempCity.name = strCityName;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        m_tcReflush += Time.deltaTime;
        // Resets to 0 instead of subtracting 3, so any time past the 3 s mark in that frame is
        // dropped.
        if (m_tcReflush >= 3f)
        {
            m_tcReflush = 0;
            m_bCanReflush = true;
        }

        m_fTimeCount += Time.deltaTime;
        if(m_fTimeCount >= 1)
        {
            ShowTotalMoney();
            m_fTimeCount = 0;
        }

        // All cities are loaded first, because SaveData returns without writing unless city10
        // exists and GetArchiveData looks up every city from 1 to 10.
        if (Input.GetKeyDown(KeyCode.Escape) && m_iGuide > m_iTotalGuide) {
            LoadScenesImmediately(true, 0);
            SaveData(false);
            m_uiManager.ShowQuitDlg(true);
        }

        m_tcSave += Time.deltaTime;
        // Main autosave runs only while the main canvas is shown and city10 exists, so it waits
        // until LoadForInterval or LoadScenesImmediately has created city10.
        if(m_tcSave > 20f)
        {
            m_tcSave = 0;
            if(GameObject.FindGameObjectWithTag("MainCanvas")!=null && 
                GameObject.Find("city10")!=null)
            {
                SaveData(false);
            }
        }

        m_tcSave2 += Time.deltaTime;
        // The backup copies whatever main file is on disk, so it lags the latest main save by up
        // to one 20 s save cycle.
        if (m_tcSave2 > 40f)
        {
            m_tcSave2 = 0;
            if (GameObject.Find("city10") != null &&
                GameObject.FindGameObjectWithTag("MainCanvas") != null)
            {
                SaveData(true);
            }
        }
    }

    /// <summary>
    /// Returns early when no MainCanvas-tagged object is active, because GameObject.Find only sees
    /// active objects.
    /// </summary>
    public void ShowTotalMoney() {
        if(GameObject.FindGameObjectWithTag("MainCanvas") == null) {
            return;
        }
        string strTotalMoney = Comm.ConvertToUnit(m_ulTotalMoney);
        string tmpTotalMoney = GameObject.Find("TotalMoney").GetComponent<Text>().text;
        // The formatted strings are compared, so a money change that leaves the unit-formatted
        // text unchanged neither animates nor rewrites the label.
        if (tmpTotalMoney != strTotalMoney) {
            AniTotalMoney();
            GameObject.Find("TotalMoney").GetComponent<Text>().text = strTotalMoney;
        }
    }

    private void AniTotalMoney() {
        if (m_tfTotalMoney) {
            // Resets the scale before each shake, so a shake that starts while another is running
            // begins from scale 1.
            m_tfTotalMoney.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            // DOShakeScale(duration, strength, vibrato 10, randomness 90, fadeOut true). When it
            // completes, every tween on the transform is killed.
            m_tfTotalMoney.DOShakeScale(_DoParm1, _DoParm2, 10, 90, true).OnComplete(() => {
                m_tfTotalMoney.DOKill();
            });
        }
    }

    /// <summary>
    /// Builds a Save snapshot from the live scene. It uses GameObject.Find on city1 to city10, so
    /// every one of those cities needs a CityManager and a conveyor_belt, or the lookup returns
    /// null and the member access throws.
    /// </summary>
    private Save GetArchiveData() {
        Save tempSaveData = new Save();
        // Money is stored as a string; ResumeBaseData parses it back with ulong.Parse.
        tempSaveData.strTotalMoney = m_ulTotalMoney.ToString();
        // Whole timeline in UTC seconds since 1970-01-01, the same base that ResumeBaseData,
        // GetOfflineRewards and the pause handlers subtract from.
        tempSaveData.dOfflineTimestamp = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
        tempSaveData.bMuteMusic = SceneParam.bMuteMusic;
        tempSaveData.bMuteSound = SceneParam.bMuteSound;
        tempSaveData.iAdCountdown = SceneParam.iAdCountdown;
        tempSaveData.iGuide = m_iGuide;
        // Order matters: index 0, 1 and 2 map to chefRed, chefBlack and chefWhite below.
        string[] strChefs = { "/chefRed/eye" , "/chefBlack/eye" , "/chefWhite/eye" };
        for (int i = 1; i <= 10; i++) {  //10座城市
            ArchiveCity tempArchiveCity = new ArchiveCity();
            // Add Chefs Begin ==================
            string strCityName = "city" + i;
            
            for (int j = 0; j < strChefs.Length; j++) {
                string strFullName = strCityName + strChefs[j];
                GameObject objChef = GameObject.Find(strFullName);
                ArchiveChef archiveChef = new ArchiveChef();
                // A chef not found in the scene is saved as locked, with food1 at level 1 and
                // every other level at 0; dNeedTime and iChefId keep their defaults.
                if (objChef == null) {
                    archiveChef.bUnlocked = false;
                    archiveChef.iLevelFood1 = 1;
                    archiveChef.iLevelFood2 = 0;
                    archiveChef.iLevelFood3 = 0;
                    archiveChef.iLevelFood4 = 0;
                    archiveChef.iLevelColor = 0;
                    archiveChef.iLevelFlavor = 0;
                    archiveChef.iLevelTaste = 0;
                }
                else {
                    Chef tmpChef = objChef.GetComponent<Chef>();
                    archiveChef.bUnlocked = true;
                    archiveChef.dNeedTime = tmpChef._NeedTime;
                    archiveChef.iChefId = tmpChef._ChefId;
                    archiveChef.iLevelFood1 = tmpChef.m_levelFood1;
                    archiveChef.iLevelFood2 = tmpChef.m_levelFood2;
                    archiveChef.iLevelFood3 = tmpChef.m_levelFood3;
                    archiveChef.iLevelFood4 = tmpChef.m_levelFood4;
                    archiveChef.iLevelColor = tmpChef.m_iLevelColor;
                    archiveChef.iLevelFlavor = tmpChef.m_iLevelFlavor;
                    archiveChef.iLevelTaste = tmpChef.m_iLevelTaste;
                }

                if (j == 0) {
                    tempArchiveCity.chefRed = archiveChef;
                }
                if (j == 1) {
                    tempArchiveCity.chefBlack = archiveChef;
                }
                if (j == 2) {
                    tempArchiveCity.chefWhite = archiveChef;
                }
            }
            
            // Add Chefs End =======================
            CityManager tmpCityManager = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>();
            // Add Chairs Begin ==================
            List<Transform> listChair = tmpCityManager.m_listChairPoint;
            for (int j = 0; j < listChair.Count; j++) {
                Chair tmpChair = listChair[j].GetComponent<Chair>();
                ArchiveChair archiveChair = new ArchiveChair();
                archiveChair.bSeated = tmpChair.m_bSeated;
                archiveChair.bUnlocked = tmpChair.m_bUnlocked;
                tempArchiveCity.listChair.Add(archiveChair);
            }
            // Add Chairs End =======================
            // Add FinishPoints Begin ==================
            List<Transform> listFp = tmpCityManager.m_listFinishPoint;
            for (int j = 0; j < listFp.Count; j++) {
                FinishPoint tmpFp = listFp[j].GetComponent<FinishPoint>();
                ArchiveFinishPoint archiveFp = new ArchiveFinishPoint();
                archiveFp.bEmpty = tmpFp.m_bEmpty;
                archiveFp.bHasCustomer = tmpFp.m_bHasCustomer;
                archiveFp.strPlateName = tmpFp.m_strPlateName;
                archiveFp.strChef = tmpFp.m_strChef;
                if (!tmpFp.m_bEmpty) {
                    // The plate is read only when the finish point has exactly two children, the
                    // plate being child 1. Otherwise the food ids keep their defaults.
                    if (tmpFp.gameObject.transform.childCount == 2) {
                        List<Food> listFood = tmpFp.gameObject.transform.GetChild(1).GetComponent<Plate>().m_listFoods;
                        // At most four foods are saved per plate; any fifth or later food is not
                        // written.
                        for (int k = 0; k < listFood.Count; k++) {
                            if (k == 0) {
                                archiveFp.iFoodId1 = listFood[k].m_iFoodId;
                            }
                            if (k == 1) {
                                archiveFp.iFoodId2 = listFood[k].m_iFoodId;
                            }
                            if (k == 2) {
                                archiveFp.iFoodId3 = listFood[k].m_iFoodId;
                            }
                            if (k == 3) {
                                archiveFp.iFoodId4 = listFood[k].m_iFoodId;
                            }
                        }
                    }
                }
                tempArchiveCity.listFinishPoint.Add(archiveFp);
            }
            // Add FinishPoints End =======================
            // Add Customers Begin ==================
            List<Transform> listCustomer = tmpCityManager.m_listCustomers;
            for (int j = 0; j < listCustomer.Count; j++) {
                Customer tmpCustomer = listCustomer[j].GetComponent<Customer>();
                ArchiveCustomer archiveCustomer = new ArchiveCustomer();
                archiveCustomer.dX = listCustomer[j].position.x;
                archiveCustomer.dY = listCustomer[j].position.y;
                archiveCustomer.iPrefabsIndex = tmpCustomer.m_iPrefabsIndex;
                archiveCustomer.iChairIndex = tmpCustomer.m_iChairIndex;
                archiveCustomer.iStandIndex = tmpCustomer.m_iStandIndex;
                archiveCustomer.iCurrentBev = tmpCustomer.m_iCurrentBev;
                // Every animation flag is saved as false, whatever the customer was doing.
                archiveCustomer.bCanPlay_ANI_ZOULU = false;
                archiveCustomer.bCanPlay_ANI_ZUOXIA = false;
                archiveCustomer.bCanPlay_ANI_QISHEN = false;
                archiveCustomer.bCanPlay_ANI_NAPANZI = false;
                archiveCustomer.bCanPlay_ANI_NAPANZIZOU = false;
                archiveCustomer.bCanPlay_ANI_CHIFAN = false;
                archiveCustomer.dRotationZ = tmpCustomer.transform.localEulerAngles.z;
                archiveCustomer.dSpeed = tmpCustomer._Speed;
                if (tmpCustomer.m_objPlate != null) {
                    archiveCustomer.bHasPlate = true;
                    archiveCustomer.strPlateName = tmpCustomer.m_objPlate.GetComponent<Plate>().m_strPlateName;
                    archiveCustomer.strChef = tmpCustomer.m_objPlate.GetComponent<Plate>().m_strChef;
                    List<Food> listFoods = tmpCustomer.m_objPlate.GetComponent<Plate>().m_listFoods;
                    for (int k = 0; k < listFoods.Count; k++) {
                        if (k == 0) {
                            archiveCustomer.iFood1Id = listFoods[k].m_iFoodId;
                        }
                        if (k == 1) {
                            archiveCustomer.iFood2Id = listFoods[k].m_iFoodId;
                        }
                        if (k == 2) {
                            archiveCustomer.iFood3Id = listFoods[k].m_iFoodId;
                        }
                        if (k == 3) {
                            archiveCustomer.iFood4Id = listFoods[k].m_iFoodId;
                        }
                    }
                }
                else {
                    archiveCustomer.bHasPlate = false;
                }
                tempArchiveCity.listCustomer.Add(archiveCustomer);
            }
            // Add Customers End =======================
            tempArchiveCity.strCityName = strCityName;
            // The conveyor belt is looked up by name twice and the CityManager a second time; all
            // three lookups need the same objects as above.
            tempArchiveCity.dSpeed = GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>()._Speed;
            tempArchiveCity.iSpeedIndex = GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex;
            tempArchiveCity.bUnlocked = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>()._bUnlocked;
            // Set to true inside the loop, so a snapshot that finishes its loop has the flag
            // IsCompleted requires.
            tempSaveData.bSaveFinish = true;
            tempSaveData.listCity.Add(tempArchiveCity);
        }
        
        return tempSaveData;
    }

    /// <summary>
    /// With bBak true it copies the current main file to SavePath2, overwriting it, and writes
    /// nothing new. With bBak false it serializes a fresh snapshot into SavePath.
    /// </summary>
    public void SaveData(bool bBak) {
        // GetArchiveData reads every city, so nothing is saved until city10 is in the scene.
        if (GameObject.Find("city10") == null) {
            return;
        }
        if (bBak) {
            if (File.Exists(Comm.SavePath)) {
                File.Copy(Comm.SavePath, Comm.SavePath2, true);
            }
        }
        else {
            // StreamWriter(path) overwrites the main file. A write cut short leaves a partial
            // file, which ParseSave then turns into null so LoadData falls back on the backup.
            StreamWriter sw = new StreamWriter(Comm.SavePath);
            string strJson = JsonMapper.ToJson(GetArchiveData());
            sw.Write(strJson);
            sw.Close();
        }
    }

    /// <summary>
    /// Accepts a parsed save only if bSaveFinish is true, there are at least 10 cities, and the
    /// last city has all three chefs. Each check logs its own message.
    /// </summary>
    private bool IsCompleted(Save tempSave) {
        if (!tempSave.bSaveFinish) {
            print("存档:save finish = false");
            return false;
        }
        int iLength = tempSave.listCity.Count;
        if (iLength < 10) {
            print("存档：城市数量不对");
            return false;
        }
        // GetArchiveData always fills all three chefs, so a null chef in the last city marks a
        // save that was not written in full.
        if (tempSave.listCity[iLength - 1].chefBlack == null || tempSave.listCity[iLength - 1].chefWhite == null || tempSave.listCity[iLength - 1].chefRed == null) {
            print("存档：厨师信息丢失");
            return false;
        }
        return true;
    }

    /// <summary>
    /// A file cut short or left empty by an interrupted write does not parse: null, as any parse
    /// failure, so the backup is tried.
    /// </summary>
    private Save ParseSave(StreamReader sr) {
        // Only JsonException is caught; any other exception from reading or mapping goes to the
        // caller.
        try { return JsonMapper.ToObject<Save>(sr.ReadToEnd()); } catch (JsonException) { return null; }
    }

    /// <summary>
    /// Tries the main file first, then the backup, and returns the first that both parses and
    /// passes IsCompleted. It returns null when neither does, and ResumeBaseData treats null as a
    /// new game even if the files exist.
    /// </summary>
    public Save LoadData() {
        Comm.WriteDebugLog("\r\n");
        Comm.WriteDebugLog("----开始读档----");
        if (File.Exists(Comm.SavePath)) {
            StreamReader sr = new StreamReader(Comm.SavePath);
            Save saveData = ParseSave(sr);
            sr.Close();
            if (saveData != null) {
                // A main file that parses but fails IsCompleted gets the same backup path as one
                // that does not parse.
                if (!IsCompleted(saveData)) {
                    Comm.WriteDebugLog("主存档损坏");
                    if (File.Exists(Comm.SavePath2)) {
                        StreamReader sr2 = new StreamReader(Comm.SavePath2);
                        Save saveData2 = ParseSave(sr2);
                        sr2.Close();
                        if (saveData2 != null) {
                            if (!IsCompleted(saveData2)) {
                                Comm.WriteDebugLog("备用存档损坏");
                                return null;
                            }
                            Comm.WriteDebugLog("使用备用存档");
                            return saveData2;
                        }
                        else {
                            Comm.WriteDebugLog("备用存档解析失败");
                            return null;
                        }
                    }
                    else {
                        Comm.WriteDebugLog("备用存档不存在");
                        return null;
                    }
                }
                Comm.WriteDebugLog("使用主存档");
                return saveData;
            }
            else {
                Comm.WriteDebugLog("主存档解析失败");
                if (File.Exists(Comm.SavePath2)) {
                    StreamReader sr2 = new StreamReader(Comm.SavePath2);
                    Save saveData2 = ParseSave(sr2);
                    sr2.Close();
                    if (saveData2 != null) {
                        if (!IsCompleted(saveData2)) {
                            Comm.WriteDebugLog("备用存档损坏");
                            return null;
                        }
                        Comm.WriteDebugLog("使用备用存档");
                        return saveData2;
                    }
                    else {
                        Comm.WriteDebugLog("备用存档解析失败");
                        return null;
                    }
                }
                else {
                    Comm.WriteDebugLog("备用存档不存在");
                    return null;
                }
            }
        }
        else {
            Comm.WriteDebugLog("主存档不存在");
            if (File.Exists(Comm.SavePath2)) {
                StreamReader sr2 = new StreamReader(Comm.SavePath2);
                Save saveData2 = ParseSave(sr2);
                sr2.Close();
                if (saveData2 != null) {
                    if (!IsCompleted(saveData2)) {
                        Comm.WriteDebugLog("备用存档损坏");
                        return null;
                    }
                    Comm.WriteDebugLog("使用备用存档");
                    return saveData2;
                }
                else {
                    Comm.WriteDebugLog("备用存档解析失败");
                    return null;
                }
            }
            else {
                Comm.WriteDebugLog("备用存档不存在");
                return null;//new save
            }
        }
    }

    /// <summary>
    /// Applies a loaded save to the game state, or new-game defaults when LoadData returns null.
    /// </summary>
    private void ResumeBaseData() {
        Save tempData = LoadData();
        m_save = tempData;
        if (tempData != null)
        {
            // strTotalMoney must be a decimal string in ulong range, or ulong.Parse throws out of
            // Awake.
            m_ulTotalMoney = ulong.Parse(tempData.strTotalMoney);
            m_dOfflineTimestamp = tempData.dOfflineTimestamp;
            Camera.main.GetComponent<MainCamera>()._bMuteSound = tempData.bMuteSound;
            Camera.main.GetComponent<MainCamera>()._bMuteMusic = tempData.bMuteMusic;

            SceneParam.bMuteMusic = tempData.bMuteMusic;
            SceneParam.bMuteSound = tempData.bMuteSound;
            DateTime dt = DateTime.Now.ToUniversalTime();
            TimeSpan toNow = dt.Subtract(new DateTime(1970, 1, 1));
            int iCutSeconds = (int)(toNow.TotalSeconds - m_dOfflineTimestamp);
            // The ad countdown keeps running while the game is closed and can go negative: a saved
            // 300 after 120 s away becomes 180, and after 500 s away becomes -200.
            SceneParam.iAdCountdown = tempData.iAdCountdown - iCutSeconds;

            m_iGuide = tempData.iGuide;
            // With m_iTotalGuide at 6, saved steps 3, 4 and 5 restart at step 2; steps 0 to 2 and
            // 6 or above stay as saved.
            if(m_iGuide >= 3 && m_iGuide < m_iTotalGuide) { // 兼容bug
                m_iGuide = 2;
            }

            // A saved guide value exactly equal to m_iTotalGuide hides the overlay but still
            // blocks the Escape path, which needs a value above it.
            if (m_iGuide < m_iTotalGuide) {
                _DisGuideForMain.SetActive(true);
            }
            else {
                _DisGuideForMain.SetActive(false);
            }

            // m_iUnlockCityNumber starts at 0 and is only counted up here, once per Awake.
            for (int i = 0; i < tempData.listCity.Count; i++) {
                if (tempData.listCity[i].bUnlocked) {
                    m_iUnlockCityNumber++;
                }
            }
            SceneParam.iUnlockCityNumber = m_iUnlockCityNumber;
        }
        else {
            // New game: 10000 money, camera on city1, sound and music on, ad countdown 0, and one
            // unlocked city.
            m_ulTotalMoney = m_ulInitMoney;
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city1";
            Camera.main.GetComponent<MainCamera>()._bMuteSound = false;
            Camera.main.GetComponent<MainCamera>()._bMuteMusic = false;
            SceneParam.bMuteMusic = false;
            SceneParam.bMuteSound = false;
            SceneParam.iAdCountdown = 0;
            m_iUnlockCityNumber = 1; // city1 is open in a new game
            SceneParam.iUnlockCityNumber = m_iUnlockCityNumber;
            // When Comm.HasGuide() is true, m_iGuide is set one past m_iTotalGuide, which lets the
            // Escape path work at once.
            if (Comm.HasGuide()) {
                m_iGuide = m_iTotalGuide + 1;
            }
            else {
                m_iGuide = 0;
            }
            // The overlay is switched on in both new-game branches, including the one that sets
            // m_iGuide past the guide.
            _DisGuideForMain.SetActive(true);
        }
    }

    /// <summary>
    /// Returns an offline reward without adding it to money, except on the SceneParam.bFromScene
    /// path. That path adds ulMiniTotalPrice to money directly and returns 0.
    /// </summary>
    public double GetOfflineRewards() {
        double dOfflineRewards = 0;
        if (SceneParam.bFromScene) {
            dOfflineRewards = 0;
            m_ulTotalMoney += SceneParam.ulMiniTotalPrice;
        }
        else {
            DateTime dt = DateTime.Now.ToUniversalTime();
            TimeSpan toNow = dt.Subtract(new DateTime(1970, 1, 1));
            // Each call measures from the same saved timestamp, because nothing here moves
            // m_dOfflineTimestamp.
            if (m_dOfflineTimestamp != 0) {
                dOfflineRewards = toNow.TotalSeconds - m_dOfflineTimestamp;
                m_iOfflineSeconds = (int)dOfflineRewards;
                // Rate per second away: up to one day pays 100 (exactly 86400 s still counts),
                // more than one but under ten whole days pays 60, and ten days or more pays 40.
                // For example, 7200 s gives 720000.
                if (m_iOfflineSeconds > 3600 * 24)
                {
                    if ((int)(dOfflineRewards / (3600 * 24)) < 10)
                    {
                        dOfflineRewards *= 60; // 1 * 60 = 60
                    }
                    else
                    {
                        dOfflineRewards *= 40; // 10 * 40 = 400
                    }
                }
                else
                {
                    dOfflineRewards *= 100; // 24 * 100 = 2400
                }
            }
            else {
                dOfflineRewards = 0;
            }
            // The total is then multiplied by the unlocked city count, so 7200 s with 2 cities
            // returns 1440000.
            dOfflineRewards = dOfflineRewards * m_iUnlockCityNumber;
        }
        return dOfflineRewards;
    }

    /// <summary>
    /// Puts the main UI back after the app returns, unless UIManager reports it is just after an
    /// ad. It removes any m_objGameChange object, shows _MainCanvas and re-enables the mini UI.
    /// </summary>
    void ResumeForChange() {
        if (m_uiManager.m_bAfterAd) {
            return;
        }
        if (m_uiManager.m_objGameChange != null) {
            Destroy(m_uiManager.m_objGameChange);
        }
        m_uiManager._MainCanvas.SetActive(true);
        m_uiManager.EnableForMini(true);
        m_uiManager.m_bShowFat = false;
    }

    /// <summary>
    /// Pause and focus both record the leave time and both credit on return. m_bProcessed lets only
    /// the first of the two return callbacks pay and call ResumeForChange.
    /// </summary>
    void OnApplicationPause(bool pause) {
        if (pause) {
            m_dBgSeconds = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
            m_bFromBg = true;
            m_bProcessed = false;
        }
        else {
            if (m_bFromBg && !m_bProcessed) {
                m_bProcessed = true;
                double tmpSeconds = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds - m_dBgSeconds;
                if (tmpSeconds > 0) {
                    // Background reward is seconds × cities² × GetExtraMoney() / 10, with the
                    // fraction cut off by the ulong cast. For example, 60 s with 2 cities and 5.0
                    // of plated food gives 60 * 4 * 5 / 10 = 120.
                    m_ulTotalMoney += (ulong)(tmpSeconds * m_iUnlockCityNumber * m_iUnlockCityNumber * GetExtraMoney() / 10d);
                    // UIManager is looked up by name here rather than through m_uiManager, and its
                    // coin timer is reduced by the whole seconds away.
                    GameObject.Find("UIManager").GetComponent<UIManager>().m_iCoinTime -= (int)tmpSeconds;
                    Debug.Log(tmpSeconds);
                }
                ResumeForChange();
            }
        }
    }

    /// <summary>
    /// Same steps as OnApplicationPause, because either callback can signal that the app left or
    /// returned. At startup m_bFromBg is false, so the first focus gain pays nothing.
    /// </summary>
    void OnApplicationFocus(bool focus) {
        if (!focus) {
            m_dBgSeconds = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
            m_bFromBg = true;
            m_bProcessed = false;
        }
        else {
            if (m_bFromBg && !m_bProcessed) {
                m_bProcessed = true;
                double tmpSeconds = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds - m_dBgSeconds;
                if (tmpSeconds > 0) {
                    m_ulTotalMoney += (ulong)(tmpSeconds * m_iUnlockCityNumber * m_iUnlockCityNumber * GetExtraMoney() / 10d);
                    GameObject.Find("UIManager").GetComponent<UIManager>().m_iCoinTime -= (int)tmpSeconds;
                    Debug.Log(tmpSeconds);
                }
                ResumeForChange();
            }
        }
    }

    /// <summary>
    /// Sums m_dUnitPrice of every food on every plate held by a customer in the loaded cities.
    /// Cities not yet created are skipped, and it returns 0 when no customer holds a plate.
    /// </summary>
    public double GetExtraMoney() {
        double dResult = 0;
        for (int i = 1; i <= 10; i++) {
            GameObject objCityManager = GameObject.Find("city" + i + "/CityManager");
            if (objCityManager != null) {
                List<Transform> listCustomers = objCityManager.GetComponent<CityManager>().m_listCustomers;
                for (int j = 0; j < listCustomers.Count; j++) {
                    // Unlike GetArchiveData, the Customer component is found with
                    // GetComponentInChildren here.
                    Transform tfPlate = listCustomers[j].GetComponentInChildren<Customer>().m_objPlate;
                    if (tfPlate != null) {
                        Plate tmpPlate = tfPlate.GetComponent<Plate>();
                        for (int k = 0; k < tmpPlate.m_listFoods.Count; k++) {
                            dResult += tmpPlate.m_listFoods[k].m_dUnitPrice;
                        }
                    }
                }
            }
        }
        return dResult;
    }

    /// <summary>
    /// Refreshes the seat and speed warnings, then each chef's own warning, for the city named in
    /// MainCamera._CurrentCityName. Chefs missing from that city are left alone.
    /// </summary>
    public void CheckForUp() {
        CheckSeat();
        CheckSpeed();

        string strCityName = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MainCamera>()._CurrentCityName;
        GameObject objChef = GameObject.Find(strCityName + "/chefBlack/eye");
        if (objChef != null) {
            Chef tmpChef = objChef.GetComponent<Chef>();
            if (CheckChef(strCityName, tmpChef)) {
                tmpChef.m_objWarning.SetActive(true);
            }
            else {
                tmpChef.m_objWarning.SetActive(false);
            }
        }

        objChef = GameObject.Find(strCityName + "/chefWhite/eye");
        if (objChef != null) {
            Chef tmpChef = objChef.GetComponent<Chef>();
            if (CheckChef(strCityName, tmpChef)) {
                tmpChef.m_objWarning.SetActive(true);
            }
            else {
                tmpChef.m_objWarning.SetActive(false);
            }
        }

        objChef = GameObject.Find(strCityName + "/chefRed/eye");
        if (objChef != null) {
            Chef tmpChef = objChef.GetComponent<Chef>();
            if (CheckChef(strCityName, tmpChef)) {
                tmpChef.m_objWarning.SetActive(true);
            }
            else {
                tmpChef.m_objWarning.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The warning shows only when neither SpeedContainerDis nor SpeedContainer/BtnFinish nor
    /// SpeedContainer/BtnDisabled is found. GameObject.Find sees only active objects, so this reads
    /// which of them are currently active.
    /// </summary>
    private void CheckSpeed() {
        if (GameObject.Find("SpeedContainerDis") == null) {
            if (GameObject.Find("SpeedContainer/BtnFinish") != null) {
                _SpeedWarning.SetActive(false);
            }
            else if (GameObject.Find("SpeedContainer/BtnDisabled") != null) {
                _SpeedWarning.SetActive(false);
            }
            else {
                _SpeedWarning.SetActive(true);
            }
        }
        else {
            _SpeedWarning.SetActive(false);
        }
    }

    /// <summary>
    /// Same rule as CheckSpeed, applied to the seat container objects.
    /// </summary>
    private void CheckSeat() {
        if (GameObject.Find("SeatContainerDis") == null) {
            if (GameObject.Find("SeatContainer/BtnFinish") != null) {
                _SeatWaring.SetActive(false);
            }
            else if (GameObject.Find("SeatContainer/BtnDisabled") != null) {
                _SeatWaring.SetActive(false);
            }
            else {
                _SeatWaring.SetActive(true);
            }
        }
        else {
            _SeatWaring.SetActive(false);
        }
    }

    /// <summary>
    /// True when the chef can afford the next level of color, flavor or taste. Each price table is
    /// indexed by city and by the current level, so a flavor level of 3 reads dtFlavor[strCity][3].
    /// </summary>
    public bool CheckChef(string strCity, Chef chef) {
        int iLevelColor = chef.m_iLevelColor;
        int iLevelFlavor = chef.m_iLevelFlavor;
        int iLevelTaste = chef.m_iLevelTaste;
        // A chef with all three levels at 10 or more has nothing left to buy.
        if (iLevelColor >= 10 && iLevelFlavor >= 10 && iLevelTaste >= 10) {
            return false;
        }
        if (iLevelColor < 10 || iLevelFlavor < 10 || iLevelTaste < 10) {
            // Checks run in the order color, flavor, taste, and the first affordable one returns
            // true; a level already at 10 is never used as an index.
            if (iLevelColor < 10 && m_valueConfig.dtColor[strCity][iLevelColor].ulPrice <= m_ulTotalMoney) {
                return true;
            }
            if (iLevelFlavor < 10 && m_valueConfig.dtFlavor[strCity][iLevelFlavor].ulPrice <= m_ulTotalMoney) {
                return true;
            }
            if (iLevelTaste < 10 && m_valueConfig.dtTaste[strCity][iLevelTaste].ulPrice <= m_ulTotalMoney) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sets the food warning if any chef in the current city can afford a food upgrade. It also
    /// writes the summed food levels of the chefs present to the FoodContainer label.
    /// </summary>
    public void CheckFoodForAllChef() {
        bool bCheckFood = false;
        int iTotalLevel = 0;
        // Chefs are checked black, white, red; each affordable one overwrites the page, so the
        // last affordable chef decides it.
        m_uiManager.m_iFoodPage = 0;

        string strCityName = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MainCamera>()._CurrentCityName;
        GameObject objChef = GameObject.Find(strCityName + "/chefBlack/eye");
        if (objChef != null) {
            Chef tmpChef = objChef.GetComponent<Chef>();
            if (CheckFood(strCityName, tmpChef)) {
                _FoodWaring.SetActive(true);
                m_uiManager.m_iFoodPage = 0;
                bCheckFood = true;
            }
            iTotalLevel += tmpChef.m_levelFood1 + tmpChef.m_levelFood2 + tmpChef.m_levelFood3 + tmpChef.m_levelFood4;
        }

        objChef = GameObject.Find(strCityName + "/chefWhite/eye");
        if (objChef != null) {
            Chef tmpChef = objChef.GetComponent<Chef>();
            if (CheckFood(strCityName, tmpChef)) {
                _FoodWaring.SetActive(true);
                m_uiManager.m_iFoodPage = 1;
                bCheckFood = true;
            }
            iTotalLevel += tmpChef.m_levelFood1 + tmpChef.m_levelFood2 + tmpChef.m_levelFood3 + tmpChef.m_levelFood4;
        }

        objChef = GameObject.Find(strCityName + "/chefRed/eye");
        if (objChef != null) {
            Chef tmpChef = objChef.GetComponent<Chef>();
            if (CheckFood(strCityName, tmpChef)) {
                _FoodWaring.SetActive(true);
                m_uiManager.m_iFoodPage = 2;
                bCheckFood = true;
            }
            iTotalLevel += tmpChef.m_levelFood1 + tmpChef.m_levelFood2 + tmpChef.m_levelFood3 + tmpChef.m_levelFood4;
        }

        GameObject.Find("FoodContainer/TxtVal").GetComponent<Text>().text = iTotalLevel + "/48";
        // The warning is switched off only when no chef qualified; a qualifying chef has already
        // switched it on above.
        if (!bCheckFood) {
            _FoodWaring.SetActive(false);
        }
    }

    /// <summary>
    /// Foods unlock in sequence: food N+1 is looked at only after food N reaches level 4. The first
    /// next-level price that money covers returns true.
    /// </summary>
    private bool CheckFood(string strCity, Chef chef) {
        int iLevelFood1 = chef.m_levelFood1;
        int iLevelFood2 = chef.m_levelFood2;
        int iLevelFood3 = chef.m_levelFood3;
        int iLevelFood4 = chef.m_levelFood4;
        double dValue = 0;
        // Current level L reads the price of level L+1, so level 0 reads m_dLevel1UnlockPrice. Any
        // level outside 0 to 3 gives -1, meaning nothing left to buy.
        switch (iLevelFood1) {
            case 0:
                dValue = chef.m_food1.m_dLevel1UnlockPrice;
                break;
            case 1:
                dValue = chef.m_food1.m_dLevel2UnlockPrice;
                break;
            case 2:
                dValue = chef.m_food1.m_dLevel3UnlockPrice;
                break;
            case 3:
                dValue = chef.m_food1.m_dLevel4UnlockPrice;
                break;
            default:
                dValue = -1;
                break;
        }

        // Money is converted to double for the comparison. The -1 test keeps a maxed food from
        // ever counting as affordable.
        if (dValue <= m_ulTotalMoney && dValue != -1) {
            return true;
        }
        // For example, food1 at level 4 with food2 at 1 compares m_food2.m_dLevel2UnlockPrice with
        // money.
        if (iLevelFood1 >= 4) {
            dValue = 0;
            switch (iLevelFood2) {
                case 0:
                    dValue = chef.m_food2.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dValue = chef.m_food2.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dValue = chef.m_food2.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dValue = chef.m_food2.m_dLevel4UnlockPrice;
                    break;
                default:
                    dValue = -1;
                    break;
            }
            if (dValue <= m_ulTotalMoney && dValue != -1) {
                return true;
            }
            if (iLevelFood2 >= 4) {
                dValue = 0;
                switch (iLevelFood3) {
                    case 0:
                        dValue = chef.m_food3.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        dValue = chef.m_food3.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        dValue = chef.m_food3.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        dValue = chef.m_food3.m_dLevel4UnlockPrice;
                        break;
                    default:
                        dValue = -1;
                        break;
                }
                if (dValue <= m_ulTotalMoney && dValue != -1) {
                    return true;
                }
                if (iLevelFood3 >= 4) {
                    dValue = 0;
                    switch (iLevelFood4) {
                        case 0:
                            dValue = chef.m_food4.m_dLevel1UnlockPrice;
                            break;
                        case 1:
                            dValue = chef.m_food4.m_dLevel2UnlockPrice;
                            break;
                        case 2:
                            dValue = chef.m_food4.m_dLevel3UnlockPrice;
                            break;
                        case 3:
                            dValue = chef.m_food4.m_dLevel4UnlockPrice;
                            break;
                        default:
                            dValue = -1;
                            break;
                    }
                    if (dValue <= m_ulTotalMoney && dValue != -1) {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
