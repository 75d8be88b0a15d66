// Stand-in for the engine's scene files Logo, Loading and MainScene: builds their objects in code.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    static bool s_bRegistered;

    public static void Register()
    {
        if (s_bRegistered) return;
        s_bRegistered = true;
        Runtime.RegisterScene("Logo", BuildLogo);
        Runtime.RegisterScene("Loading", BuildLoading);
        Runtime.RegisterScene("MainScene", BuildMain);
        for (int i = 3; i <= 10; i++)
        {
            int iCity = i;
            Runtime.RegisterPrefab("CityPrefabs/city" + i, () => BuildCity(iCity, null));
        }
        for (int i = 1; i <= 6; i++) Runtime.RegisterPrefab("Prefabs/customer" + i, BuildCustomer);
        Runtime.RegisterPrefab("Prefabs/plate", BuildPlate);
        Runtime.RegisterPrefab("Prefabs/coin", BuildCoin);
        Runtime.RegisterPrefab("Prefabs/EBelt", () => BuildEffect("EBelt"));
        Runtime.RegisterPrefab("Prefabs/EChair", () => BuildEffect("EChair"));
        Runtime.RegisterPrefab("Prefabs/GameChange", BuildGameChange);
        Runtime.RegisterPrefab("Prefabs/GameFat", BuildGameFat);
        Runtime.RegisterPrefab("Prefabs/WalletReward", BuildWalletReward);
    }

    static GameObject MainCam(params Type[] comps)
    {
        var cam = Obj("Main Camera", null, 0, 0, comps);
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        return cam;
    }

    static void BuildLogo()
    {
        MainCam(typeof(Camera), typeof(MatchScreen));
        Obj("LogoManager", null, 0, 0, typeof(LogoManager));
        Img("Logo", UI("Canvas", null, Screen.width / 2, Screen.height / 2, Screen.width, Screen.height), 0, 0, 600, 600);
    }

    static void BuildLoading()
    {
        MainCam(typeof(Camera), typeof(MainLoadingCamera));
        Obj("LoadingGameManager", null, 0, 0, typeof(LoadingGameManager));
        var canvas = UI("Canvas", null, Screen.width / 2, Screen.height / 2, Screen.width, Screen.height);
        UI("Progress", canvas, 0, -600, 800, 40, typeof(Slider)).tag = "Progress";
        Txt("TxtProgress", canvas, "0%", 0, -520).gameObject.tag = "TxtProgress";
    }

    static void BuildMain()
    {
        var cam = MainCam(typeof(Camera), typeof(MainCamera));
        cam.transform.position = new Vector3(0, 6.56f, -10);
        for (int i = 0; i < 5; i++) Add<AudioSource>(cam).loop = true;
        var mainCamera = cam.GetComponent<MainCamera>();
        foreach (var clip in new[] { "_Close", "_DlgOpen", "_SwitchChef", "_Up", "_Bo", "_Belt", "_Coin", "_Chefup", "_MakeFood", "_Cityup", "_Countdown", "_Tip" })
            Set(mainCamera, clip, Clip(clip.Substring(1)));

        var gm = Obj("GameManager", null).AddComponent<GameManager>();
        gm._DoParm1 = 0.5f;
        gm._DoParm2 = 0.3f;
        Obj("MusicManager", null, 0, 0, typeof(MusicManager));
        var uiObj = Obj("UIManager", null);
        uiObj.tag = "UIManager";
        var ui = uiObj.AddComponent<UIManager>();

        BuildCity(1, true);
        BuildCity(2, false);
        BuildCanvas(gm, ui);
    }

    static void BuildCanvas(GameManager gm, UIManager ui)
    {
        var canvas = UI("Canvas", null, Screen.width / 2, Screen.height / 2, Screen.width, Screen.height);
        canvas.tag = "MainCanvas";
        ui._MainCanvas = canvas;

        ui._TouchLayer = Img("TouchLayer", canvas);
        Add<TouchLayer>(ui._TouchLayer);

        var title = UI("Titlebar", canvas, 0, 880, 1080, 160);
        Txt("TotalMoney", title, "0");
        Btn("BtnSetting", canvas, -460, 880, 120, 120, ui, "OnOpenSetting");
        Btn("BtnChef", canvas, 440, 600, 160, 160, ui, "OnChefMain");

        var leftAd = Btn("BtnLeftAd", canvas, -440, 600, 160, 160, ui, "OnMultipleCoin");
        Add<Animator>(leftAd);
        leftAd.GetComponent<Button>().onClick.AddPersistentListener(Add<LeftAd>(leftAd), "StopLeftAdReminder");
        Txt("TxtMul", leftAd, "双倍收益", 0, -100).gameObject.tag = "MulCountdown";
        ui._MulCountdown = Img("ImgDouble", leftAd, 0, 0, 0, 0, false);

        var wallet = Btn("Wallet", canvas, -440, 380, 160, 160, ui, "OnClickWallet");
        Add<Wallet>(wallet);
        Add<Animator>(wallet);
        Img("Icon", wallet, 0, 0, 0, 0, false);

        var fat = Off(Btn("FatHead", canvas, 440, 380, 200, 200, ui, "OnFatHead"));
        ui._Fat = fat;
        Img("BigBg", fat, 0, 0, 0, 0, false);
        Add<ProgressCircle>(Img("ProgressCircle", fat, 0, 0, 0, 0, false));
        ui._MiniSpeedUp = Off(Img("MiniSpeedUp", fat, 0, 0, 0, 0, false));
        ui._MiniChange = Off(Img("MiniChange", fat, 0, 0, 0, 0, false));

        // While the guide runs, this cover takes the touches meant for the buttons built before
        // it; the guide's targets (the panels and the dialogs) lie over it.
        gm._DisGuideForMain = Off(Img("DisGuideForMain", canvas));

        // The three slide-out panels at the lower right; the dish panel opens the dish dialog.
        ui._SpeedContainer = Panel("SpeedContainer", canvas, -300, ui, "BtnSpeed", "OnUpgradeSpeedContainer", "OnSpeedUpgrade", out gm._SpeedWarning, out var speedDis);
        ui._ImgSpeed = ui._SpeedContainer.transform.Find("BtnUpgrade").GetComponent<Image>();
        ui._SeatContainer = Panel("SeatContainer", canvas, -500, ui, "BtnSeat", "OnUpgradeSeatContainer", "OnSeatUpgrade", out gm._SeatWaring, out var seatDis);
        ui._ImgSeat = ui._SeatContainer.transform.Find("BtnUpgrade").GetComponent<Image>();
        Set(Add<SpeedContainer>(ui._SpeedContainer), "_SpeedContainerDis", speedDis);
        Set(Add<SeatContainer>(ui._SeatContainer), "_SeatContainerDis", seatDis);

        ui._FoodContainer = UI("FoodContainer", canvas, 420, -700, 240, 160, typeof(Animator));
        gm._FoodWaring = Off(Img("Warning", Btn("BtnFood", ui._FoodContainer, 60, 0, 120, 120, ui, "OnUpgradeFoodContainer"), 40, 40, 30, 30, false));
        Btn("BtnUnlock", ui._FoodContainer, -60, 0, 120, 120, ui, "OnDlgFoodUpgrade");
        Txt("TxtVal", ui._FoodContainer, "0/48", -60, -70);

        BuildDialogs(canvas, ui);

        ui._DlgAdv = Off(Img("DlgAdv", canvas));
        ui._DisGuide = Off(Img("DisGuide", canvas));
        ui._Guide = Off(Img("Guide", canvas, 0, 0, 0, 0, false));
        Add<CircleShaderController>(ui._Guide);
        ui._GuideDialog = Off(Img("GuideDialog", canvas, 0, 0, 120, 120, false));
        ui._GuideMsg = Off(Img("GuideMsg", canvas, 0, 0, 800, 200, false));
        ui._GuideDialogText = Txt("Text", ui._GuideMsg).gameObject;
    }

    /// <summary>A slide-out panel at the lower right: its toggle button with the badge, the upgrade
    /// button with its level and price, the finished and disabled covers over the upgrade button,
    /// and the NAMEDis cover over the whole panel.</summary>
    static GameObject Panel(string strName, GameObject canvas, float y, UIManager ui, string strToggle, string strOnToggle, string strOnUpgrade, out GameObject objWarning, out GameObject objDis)
    {
        var panel = UI(strName, canvas, 420, y, 240, 160, typeof(Animator));
        objWarning = Off(Img("Warning", Btn(strToggle, panel, 60, 0, 120, 120, ui, strOnToggle), 40, 40, 30, 30, false));
        Btn("BtnUpgrade", panel, -60, 0, 120, 120, ui, strOnUpgrade);
        Txt("TxtLevel", panel, "", -60, 80);
        Txt("TxtPrice", panel, "", -60, -80);
        Off(Img("BtnFinish", panel, -60, 0, 120, 120));
        Off(Img("BtnDisabled", panel, -60, 0, 120, 120));
        objDis = Off(Img(strName + "Dis", canvas, 420, y, 240, 160));
        return panel;
    }

    static void BuildDialogs(GameObject canvas, UIManager ui)
    {
        var offline = ui._DlgOfflineRewards = Off(Img("DlgOfflineRewards", canvas));
        var bg = UI("BgOfflineRewards", offline, 0, 0, 800, 600);
        Txt("TxtValue", UI("Container", bg, 0, 100, 600, 200));
        Btn("BtnClose", bg, 350, 250, 80, 80, ui, "OnDlgOfflineRewardsClose");
        Btn("BtnNormal", bg, -150, -200, 250, 100, ui, "OnNormal");
        Btn("BtnDouble", bg, 150, -200, 250, 100, ui, "OnDouble");

        var quit = ui._DlgQuit = Off(Img("DlgQuit", canvas));
        Btn("BtnQuit", quit, -150, -100, 250, 100, ui, "OnQuit");
        Btn("BtnCancel", quit, 150, -100, 250, 100, ui, "OnCancelQuit");

        var setting = ui._DlgSetting = Off(Img("DlgSetting", canvas));
        Btn("BtnClose", setting, 350, 400, 80, 80, ui, "OnCloseSetting");
        Btn("BtnMusicOn", setting, 0, 100, 200, 100, ui, "OnOpenMusic");
        Off(Btn("BtnMusicOff", setting, 0, 100, 200, 100, ui, "OnCloseMusic"));
        Btn("BtnSoundOn", setting, 0, -100, 200, 100, ui, "OnOpenSound");
        Off(Btn("BtnSoundOff", setting, 0, -100, 200, 100, ui, "OnCloseSound"));
        Add<Setting>(setting);

        var unlocked = ui._DlgChefUnlocked = Off(Img("DlgChefUnlocked", canvas));
        var box = UI("Box", unlocked, 0, 0, 800, 600);
        Txt("TxtPrice", box, "", 0, 100);
        Btn("BtnUnlock", box, 0, -150, 250, 100, ui, "OnUnlockChef");
        ui._BtnDisChefUnlocked = Off(Img("BtnDisabled", box, 0, -150, 250, 100));
        Btn("BtnClose", box, 350, 250, 80, 80, ui, "OnCloseChefUnlocked");

        BuildChefUpgrade(canvas, ui);
        BuildFoodUpgrade(canvas, ui);
        BuildNewChefUp(canvas, ui);

        var wallet = ui._DlgWalletBonus = Off(Img("DlgWalletBonus", canvas));
        var container = UI("Container", wallet, 0, 0, 800, 600);
        Txt("TxtValue", container, "", 0, 100);
        Btn("BtnGet", container, 0, -150, 250, 100, ui, "OnClickBonus");
    }

    static void BuildChefUpgrade(GameObject canvas, UIManager ui)
    {
        var dlg = ui._DlgChefUpgrade = Off(Img("DlgChefUpgrade", canvas));
        Btn("BtnClose", dlg, 450, 850, 80, 80, ui, "OnDlgChefUpgradeClose");
        var ani = ui._DlgChefUpgradeAniContainer = UI("AniContainer", dlg);
        ui._BtnLeft = Btn("BtnLeft", ani, -480, 0, 100, 160, ui, "OnChefDlgLeft");
        ui._BtnRight = Btn("BtnRight", ani, 480, 0, 100, 160, ui, "OnChefDlgRight");
        var chefs = UI("ChefContainer", ani, 0, 0, 800, 1200, typeof(Animator));
        string[] strChefs = { "ChefBlack", "ChefWhite", "ChefRed" };
        string[] strTypes = { "Color", "Flavor", "Taste" };
        // The container slides between the chefs' pages, black in the middle: only one is on screen.
        float[] fPageX = { 0, -1000, 1000 };
        for (int i = 0; i < 3; i++)
        {
            var chef = UI(strChefs[i], chefs, fPageX[i], 0, 800, 1200);
            for (int j = 0; j < 3; j++)
            {
                var type = UI(strTypes[j], chef, 0, 300 - j * 300, 800, 200);
                var slider = UI("Slider", type, -150, 0, 400, 40, typeof(Slider)).GetComponent<Slider>();
                slider.maxValue = 100;
                Txt("TxtVal", type, "0%", -150, 50);
                string prefix = "_" + strChefs[i].Substring(4, 1).ToLower() + strTypes[j] + "Btn";
                var up = Btn("BtnUpgrade", type, 250, 0, 200, 100, ui, "OnChefUpgradeBtn", true);
                Txt("TxtPrice", up);
                var unlock = Btn("BtnUnlocked", type, 250, 0, 200, 100, ui, "OnChefUpgradeBtn", true);
                Txt("TxtPrice", unlock);
                Set(ui, prefix + "Upgrade", Off(up));
                Set(ui, prefix + "Unlocked", Off(unlock));
                Set(ui, prefix + "Finish", Off(Img("BtnFinish", type, 250, 0, 200, 100)));
                Set(ui, prefix + "Locked", Off(Img("BtnLocked", type, 250, 0, 200, 100)));
                Set(ui, prefix + "Disabled", Off(Img("BtnDisabled", type, 250, 0, 200, 100)));
            }
        }
    }

    static void BuildFoodUpgrade(GameObject canvas, UIManager ui)
    {
        var dlg = ui._DlgFoodUpgrade = Off(Img("DlgFoodUpgrade", canvas));
        var effect = UI("DlgEffect", dlg, 0, 0, 1000, 1400, typeof(DlgEffect));
        var scroll = UI("ScoreContainer", effect, 0, 0, 900, 1200, typeof(ScrollRect));
        scroll.GetComponent<ScrollRect>().enabled = false;
        for (int i = 1; i <= 3; i++)
        {
            var chef = UI("ItemChef" + i, scroll, (i - 1) * 1000, 0, 900, 1200);
            for (int j = 1; j <= 4; j++)
            {
                var bar = UI("ItemBar" + j, chef, 0, 450 - (j - 1) * 300, 900, 250);
                UI("FoodImg", bar, -350, 0, 150, 150, typeof(Image));
                Txt("FoodName", bar, "", -100, 60);
                Txt("TxtPrice", bar, "", -100, 0);
                Txt("Number", bar, "x0", -100, -60);
                Img("Locked", bar, 300, 0, 220, 100);
                Txt("Price", Btn("Unlocked", bar, 300, 0, 220, 100, ui, "OnFoodUpgradeUnLock", true));
                var up = Btn("Up", bar, 300, 0, 220, 100, ui, "OnFoodUpgradeUp", true);
                Txt("Price", up);
                if (i == 1 && j == 1) ui._ImgFood = up.GetComponent<Image>();
                Img("Finish", bar, 300, 0, 220, 100);
                Img("Disabled", bar, 300, 0, 220, 100);
                Set(ui, "_Chef" + i + "Disbar" + j, Off(Img("Disbar", bar)));
            }
        }
        Btn("ImgLeft", effect, -460, 0, 80, 160, ui, "OnFoodPageLeft");
        Btn("ImgRight", effect, 460, 0, 80, 160, ui, "OnFoodPageRight");
        Btn("BtnClose", effect, 450, 650, 80, 80, ui, "OnDlgFoodUpgradeClose");
    }

    static void BuildNewChefUp(GameObject canvas, UIManager ui)
    {
        var dlg = ui._SinglePanelSkill = Off(Img("DlgNewChefUp", canvas));
        Btn("BtnClose", dlg, 450, 850, 80, 80, ui, "OnCloseNewChefUp");
        var ani = UI("AniContainer", dlg, 0, 0, 1000, 1400, typeof(Animator));
        Btn("BtnLeft", ani, -480, 0, 80, 160, ui, "OnClickLeft");
        Btn("BtnRight", ani, 480, 0, 80, 160, ui, "OnClickRight");
        var skills = UI("SkillPage", ani, 0, 0, 900, 1200);
        string[] strItems = { "ItemColor", "ItemFlavor", "ItemTaste" };
        for (int i = 0; i < 3; i++)
        {
            var item = UI(strItems[i], skills, 0, 300 - i * 300, 900, 250);
            Txt("TxtLevel", item, "", -200, 0);
            Txt("TxtPrice", Btn("BtnUp", item, 300, 0, 220, 100, ui, "OnClickNewChefUp", true));
            Off(Img("Finish", item, 300, 0, 220, 100));
            Off(Img("Disabled", item, 300, 0, 220, 100));
        }
        var foods = UI("FoodPage", ani, 0, 0, 900, 1200);
        for (int j = 1; j <= 4; j++)
        {
            var bar = UI("ItemBar" + j, foods, 0, 450 - (j - 1) * 300, 900, 250);
            Txt("TxtLevel", bar, "", -200, 0);
            Txt("TxtPrice", Btn("BtnUp", bar, 300, 0, 220, 100, ui, "OnClickNewFoodUp", true));
            Off(Img("Locked", bar, 300, 0, 220, 100));
            Off(Img("Finish", bar, 300, 0, 220, 100));
            Off(Img("Disabled", bar, 300, 0, 220, 100));
        }
    }
}
