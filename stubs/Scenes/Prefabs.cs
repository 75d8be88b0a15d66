// Stand-in for the engine's prefab files (the cities, customers, plate, tip coin, effects and the two
// mini-games) and for the cities placed in MainScene: builds their objects in code.
using System;
using DragonBones;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>Seconds the scene's DragonBones animations take.</summary>
    static UnityArmatureComponent Armature(GameObject go, float duration)
    {
        var arm = go.AddComponent<UnityArmatureComponent>();
        arm.duration = duration;
        return arm;
    }

    /// <summary>A city: stacked 35.14 apart; bUnlocked is set in the scene (city1 open), a prefab's starts shut.</summary>
    static GameObject BuildCity(int i, bool? bUnlocked)
    {
        var city = Obj("city" + i, null, -0.15f, (i - 1) * 35.14f + 6.56f);
        Obj("CityManager", city, 0, 0, typeof(CityManager)).GetComponent<CityManager>()._bUnlocked = bUnlocked == true;
        Obj("bornPoint", city, 0, -9.5f);

        var belt = Obj("conveyor_belt", city, 0, 2.5f, typeof(ConveyorBelt), typeof(SpriteRenderer));
        belt.GetComponent<ConveyorBelt>()._Speed = 10;
        for (int k = 0; k < 16; k++)
        {
            double a = k * Math.PI / 8;
            var fp = Obj("finishPoint" + k, belt, (float)(2.2 * Math.Cos(a)), (float)(2.2 * Math.Sin(a)), typeof(FinishPoint));
            fp.GetComponent<FinishPoint>().m_bEmpty = true;
            Obj("standPoint", fp, (float)(1.3 * Math.Cos(a)), (float)(1.3 * Math.Sin(a)));
        }
        Obj("belt_obstacle", city, 0, 2.5f, typeof(PolygonCollider2D));

        var chairs = Obj("chairs", city);
        for (int k = 0; k < 32; k++)
            Obj("chair" + k, chairs, -4.2f + k % 8 * 1.2f, -2.5f - k / 8 * 1.7f, typeof(Chair), typeof(SpriteRenderer));
        for (int k = 1; k <= 4; k++)
            Obj("table" + k, city, 0, -1.7f - k * 1.7f, typeof(PolygonCollider2D), typeof(SpriteRenderer));

        string[] strChefs = { "Black", "White", "Red" };
        float[] fX = { 0, -3, 3 };
        for (int k = 0; k < 3; k++)
        {
            var chef = Obj("chef" + strChefs[k], city, fX[k], 7);
            var eye = Obj("eye", chef, 0, 0, typeof(Chef), typeof(SpriteRenderer));
            var arm = Obj("armatureName", chef, 0, 0, typeof(NewChefUp));
            Armature(arm, 1);
            Box(arm, 2, 3);
            var warning = Off(Obj("warning", chef, 0.8f, 1.5f, typeof(SpriteRenderer)));
            Set(eye.GetComponent<Chef>(), "m_objWarning", warning);
            Set(eye.GetComponent<Chef>(), "_ChefId", k + 1);

            var locked = Obj("LockedChef" + strChefs[k], city, fX[k], 7, typeof(SpriteRenderer));
            var lockObj = Obj("lock", locked, 0, 0, typeof(SpriteRenderer));
            Box(lockObj, 1.5f, 1.5f);
            if (k > 0) OnTap(lockObj, () => UIManagerOf(), "OnOpenChefUnlocked");
        }

        if (i != 1)
        {
            var unlock = Obj("UnlockCity", city, 0, 0, typeof(SpriteRenderer));
            Box(unlock, 10.8f, 19.2f);
            OnTap(unlock, () => UIManagerOf(), "OnUnlockCity");
            Obj("TxtPrice", unlock, 0, 0, typeof(TextMeshPro), typeof(Renderer), typeof(CityUnlockOrder));
            Obj("UnlockCityDis", city, 0, 0, typeof(SpriteRenderer));
        }
        return city;
    }

    /// <summary>The scene's UIManager, which the cities' touch handlers report to.</summary>
    static UnityEngine.Object UIManagerOf()
    {
        GameObject obj = GameObject.Find("UIManager");
        return obj != null ? obj.GetComponent<UIManager>() : null;
    }

    static GameObject BuildCustomer()
    {
        var customer = Obj("customer", null, 0, 0, typeof(Customer), typeof(PolyNavAgent), typeof(SpriteRenderer));
        Obj("platePoint", customer, 0, 0.6f);
        Armature(Obj("armatureName", customer), 1);
        return customer;
    }

    static GameObject BuildPlate()
    {
        var plate = Obj("plate", null, 0, 0, typeof(SpriteRenderer), typeof(Plate));
        Obj("base", plate, -0.2f, 0, typeof(SpriteRenderer));
        Obj("main", plate, 0.2f, 0, typeof(SpriteRenderer));
        Obj("accessories1", plate, 0, 0.2f, typeof(SpriteRenderer));
        Obj("accessories2", plate, 0, -0.2f, typeof(SpriteRenderer));
        return plate;
    }

    static GameObject BuildCoin()
    {
        var coin = Obj("coin", null, 0, 0, typeof(SpriteRenderer), typeof(Coin));
        Box(coin, 1, 1);
        return coin;
    }

    static GameObject BuildEffect(string name)
    {
        var effect = Obj(name, null);
        Armature(Obj("armatureName", effect), 1);
        return effect;
    }

    static GameObject BuildWalletReward()
    {
        var reward = Obj("WalletReward", null);
        Obj("Text", reward, 0, 0, typeof(TextMeshPro));
        return reward;
    }

    static GameObject BuildGameChange()
    {
        var game = Obj("GameChange", null);
        var manager = Obj("GameManager", game, 0, 0, typeof(ChangeGameManager), typeof(AudioSource)).GetComponent<ChangeGameManager>();
        foreach (var clip in new[] { "_Bonus", "_Click", "_Change", "_Choose" }) Set(manager, clip, Clip(clip.Substring(1)));
        manager._Countdown = Obj("Countdown", game);
        Armature(manager._Countdown, 3);

        var canvas = UI("Canvas", game, Screen.width / 2, Screen.height / 2, Screen.width, Screen.height);
        manager._DlgBonus = Off(Img("DlgBonus", canvas));
        Txt("TxtTotalPrice", manager._DlgBonus, "", 0, 100);
        Btn("BtnOk", manager._DlgBonus, 0, -150, 250, 100, manager, "OnClickOk");

        var posLeft = Obj("PosLeft", game);
        var posRight = Obj("PosRight", game);
        var cardsLeft = Obj("CardsLeft", game);
        var cardsRight = Obj("CardsRight", game);
        for (int k = 0; k < 6; k++)
        {
            float x = k < 3 ? -2.5f : 2.5f, y = 3 - k % 3 * 3;
            Obj("P" + k % 3, k < 3 ? posLeft : posRight, x, y);
            var card = Obj("Card" + k, k < 3 ? cardsLeft : cardsRight, x, y, typeof(SpriteRenderer));
            var lid = Obj("Lid", card, 0, 0, typeof(SpriteRenderer), typeof(Card));
            Box(lid, 2, 2);
            Obj("Food", card, 0, 0, typeof(SpriteRenderer));
        }
        return game;
    }

    static GameObject BuildGameFat()
    {
        var game = Obj("GameFat", null);
        var music = Obj("MusicManager", game, 0, 0, typeof(MiniFatMusicManager)).GetComponent<MiniFatMusicManager>();
        music._Click = Clip("Click");
        music._Calc = Clip("Calc");
        var mini = Obj("MiniUIManager", game, 0, 0, typeof(MiniUIManager)).GetComponent<MiniUIManager>();

        var canvas = UI("Canvas", game, Screen.width / 2, Screen.height / 2, Screen.width, Screen.height);
        var countdown = UI("Countdown", canvas, 0, 880, 800, 40, typeof(Slider)).GetComponent<Slider>();
        countdown.maxValue = 21;
        for (int k = 0; k < 4; k++)
        {
            Btn("Btn" + k, canvas, -405 + k * 270, -860, 260, 180, mini, "OnBtn" + k);
            Set(mini, "_Bar" + k, Off(Img("Bar" + k, canvas, -405 + k * 270, 0, 260, 1920, false)));
        }
        var mask = Off(Img("BtnMask", canvas, 0, -860, 1080, 200));
        var bonus = Off(Img("DlgBonus", canvas));
        Txt("TxtTotalPrice", bonus, "", 0, 100);
        Btn("BtnOk", bonus, 0, -150, 250, 100, mini, "OnClickOk");

        var fatObj = Obj("Fat", game, 0, -6.5f, typeof(Fat), typeof(AudioSource), typeof(SpriteRenderer));
        Box(fatObj, 2, 2, true);
        Obj("TxtPrice", fatObj, 0, 1.5f, typeof(TextMeshPro));
        mini._Fat = fatObj;
        var fat = fatObj.GetComponent<Fat>();
        fat._DlgBonus = bonus;
        fat._BtnMask = mask;
        fat._objDestroyAni = Off(Obj("DestroyAni", game));
        Armature(Obj("armatureName", fat._objDestroyAni), 0.5f);

        var ground = Obj("Ground", game, 0, -9.5f, typeof(Ground));
        Box(ground, 14, 1, true);
        return game;
    }
}
