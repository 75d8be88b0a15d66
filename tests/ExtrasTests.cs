/*
 * Exercises the game's side features through scripted runs. These are the settings dialog and its
 * saved mute flags, the step-by-step guide, offline and background earnings, the quit dialog, the
 * double-income ad and the wallet bonus. It also covers the timed Fat head and its two mini-games.
 * UI state is read from GameRun.Show dumps and game state from GameManager._Instance, and several
 * tests restart with bKeepData to confirm what was saved. PlayCupGame is shared: it advances to
 * the second Fat head and plays the cup game, and the food-game test calls it first so that the
 * next Fat head leads to the food game.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Settings, the guide, offline and background earnings, quitting, rewarded
/// ads, the Fat head and both mini-games.</summary>
public class ExtrasTests
{
    static UIManager UI => GameObject.Find("UIManager").GetComponent<UIManager>();
    static ulong Money => GameManager._Instance.m_ulTotalMoney;
    /// <summary>
    /// Seconds since the Unix epoch in UTC, the same scale the save's dOfflineTimestamp is written
    /// in.
    /// </summary>
    static double Now => (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;

    [Fact]
    public void SettingsMuteMusicAndSoundAndARestartKeepsIt()
    {
        var game = GameRun.Start();
        // Clicking each On button switches it to its Off counterpart, as the child list then
        // shows.
        game.Run("wait 1\nclick Canvas/BtnSetting\nclick Canvas/DlgSetting/BtnMusicOn\nclick Canvas/DlgSetting/BtnSoundOn");
        Assert.Contains("children=[BtnClose, BtnMusicOff, BtnSoundOff]", GameRun.Show("Canvas/DlgSetting"));
        Assert.All(Camera.main.GetComponents<AudioSource>(), s => Assert.True(s.mute));
        game.Run("click Canvas/DlgSetting/BtnClose\nkey escape");

        // A restored run opens the offline dialog first, so it is dismissed before the settings
        // button is clicked.
        GameRun.Start(bKeepData: true).Run("wait 0.5\nclick Canvas/DlgOfflineRewards/BgOfflineRewards/BtnNormal\nclick Canvas/BtnSetting");
        Assert.True(SceneParam.bMuteMusic && SceneParam.bMuteSound);
        Assert.All(Camera.main.GetComponents<AudioSource>(), s => Assert.True(s.mute));
        Assert.Contains("children=[BtnClose, BtnMusicOff, BtnSoundOff]", GameRun.Show("Canvas/DlgSetting"));
    }

    [Fact]
    public void GuideWalksStepsZeroToSixWithTheSpotlightOnEachTargetAndIsKept()
    {
        var game = GameRun.Start(bPastGuide: false);
        // Guide steps 0 to 5 each spotlight one of these six targets in order.
        string[] targets = { "Canvas/SpeedContainer/BtnUpgrade", "Canvas/SeatContainer/BtnUpgrade", "Canvas/FoodContainer/BtnUnlock",
            "DlgFoodUpgrade/DlgEffect/ScoreContainer/ItemChef1/ItemBar1/Up", "DlgFoodUpgrade/DlgEffect/ImgRight", "DlgFoodUpgrade/DlgEffect/ImgLeft" };
        for (int i = 0; i < targets.Length; i++)
        {
            game.Run("wait 1.2");
            Assert.Equal(i, GameManager._Instance.m_iGuide);
            Assert.Contains("active", GameRun.Show("Canvas/Guide"));
            // The spotlight shader's centre must sit exactly on the target's world position.
            Assert.Equal(GameObject.Find(targets[i]).transform.position, UI._Guide.GetComponent<CircleShaderController>().m_vt3Center);
            // While a step is shown, other buttons are covered by the guide, and only the target
            // click gets through.
            Assert.Contains(": covered by ", game.Run("click Canvas/BtnChef"));
            Assert.Equal("", game.Run("click " + targets[i]));
        }
        // Once finished, m_iGuide is past m_iTotalGuide; a restart then starts it at m_iTotalGuide
        // + 1.
        Assert.True(GameManager._Instance.m_iGuide > GameManager._Instance.m_iTotalGuide);
        Assert.Equal("Canvas/Guide: not active", GameRun.Show("Canvas/Guide"));
        // hasGuide.data is written on completion and lets a kept-data restart skip the guide.
        Assert.True(File.Exists(Path.Combine(GameRun.Dir, "hasGuide.data")));
        Assert.Equal("", game.Run("click DlgFoodUpgrade/DlgEffect/BtnClose"));
        Assert.Contains("active", GameRun.Show("Canvas/TouchLayer"));
        Assert.Equal("", game.Run("click Canvas/BtnChef"));

        GameRun.Start(bKeepData: true, bPastGuide: false).Run("wait 1.5");
        Assert.Equal(GameManager._Instance.m_iTotalGuide + 1, GameManager._Instance.m_iGuide);
        Assert.Equal("Canvas/DisGuide: not active", GameRun.Show("Canvas/DisGuide"));
        Assert.Equal("Canvas/Guide: not active", GameRun.Show("Canvas/Guide"));
    }

    /// <summary>Up to a day away pays ×100 a second, to ten days ×60, beyond ×40; times open cities.</summary>
    [Theory]
    [InlineData(7200, 1, 100, "BtnNormal", 1)]
    [InlineData(7200, 2, 100, "BtnNormal", 1)]
    [InlineData(7200, 1, 100, "BtnDouble", 2)]
    [InlineData(2 * 86400, 1, 60, "BtnNormal", 1)]
    [InlineData(11 * 86400, 1, 40, "BtnNormal", 1)]
    public void OfflineDialogPaysTimeAwayByTierAndOpenCities(int iSeconds, int iCities, int iRate, string strBtn, int iTimes)
    {
        // A first run creates the save and escape writes it, so it can be edited before the real
        // start.
        GameRun.Start().Run("wait 0.3\nkey escape");
        GameRun.EditSave(d =>
        {
            d["dOfflineTimestamp"] = Now - iSeconds;
            d["strTotalMoney"] = "0";
            // listCity[0] is city1, open already, so opening indices 1 to iCities - 1 gives
            // iCities open cities.
            for (int i = 1; i < iCities; i++) d["listCity"][i]["bUnlocked"] = true;
        });
        var game = GameRun.Start(bKeepData: true);
        game.Run("wait 0.1");
        // For example 7200 × 100 × 1 = 720000, 2 × 86400 × 60 = 10368000 and 11 × 86400 × 40 =
        // 38016000.
        double dExpected = (double)iSeconds * iRate * iCities;
        // Only the first three characters are compared, because elapsed time adds a little; 720000
        // formats as "720k", giving "720".
        Assert.StartsWith("Canvas/DlgOfflineRewards/BgOfflineRewards/Container/TxtValue: active text=\"" + Comm.ConvertToUnit(dExpected).Substring(0, 3),
            GameRun.Show("Canvas/DlgOfflineRewards/BgOfflineRewards/Container/TxtValue"));
        ulong ulBefore = Money;
        game.Run("click Canvas/DlgOfflineRewards/BgOfflineRewards/" + strBtn + "\nwait 0.3");
        Assert.Equal("Canvas/DlgOfflineRewards: not active", GameRun.Show("Canvas/DlgOfflineRewards"));
        double dGain = Money - ulBefore;
        // For 7200 s doubled the range is 1440000 to (720000 + 3000) × 2 + 2000 = 1448000, which
        // allows 30 s of drift plus normal income.
        Assert.InRange(dGain, dExpected * iTimes, (dExpected + 30 * iRate * iCities) * iTimes + 2000);
    }

    [Fact]
    public void PauseWaitResumeCreditsTheBackgroundEarnings()
    {
        var game = GameRun.Start();
        game.Run("wait 40");
        // GetExtraMoney is positive after 40 seconds of play.
        double dExtra = GameManager._Instance.GetExtraMoney();
        Assert.True(dExtra > 0);
        ulong ulBefore = Money;
        game.Run("pause\nwait 2\nresume");
        // For example, with dExtra at 500 a two-second pause must credit at least 100.
        Assert.True(Money - ulBefore >= (ulong)(2 * dExtra / 10));
        Assert.Equal(-2, UI.m_iCoinTime);
    }

    [Fact]
    public void BackKeySavesAndAsksCancelClosesAndQuitEnds()
    {
        var game = GameRun.Start();
        // Escape both writes the save and opens the quit dialog.
        game.Run("wait 0.3\nkey escape");
        Assert.True(File.Exists(GameRun.SavePath));
        Assert.Contains("children=[BtnQuit, BtnCancel]", GameRun.Show("Canvas/DlgQuit"));
        game.Run("click Canvas/DlgQuit/BtnCancel");
        Assert.Equal("Canvas/DlgQuit: not active", GameRun.Show("Canvas/DlgQuit"));
        Assert.Contains("active", GameRun.Show("Canvas/TouchLayer"));
        game.Run("key escape\nclick Canvas/DlgQuit/BtnQuit");
        Assert.True(game.Quit);
    }

    [Fact]
    public void DoubleIncomeRuns180sWithItsCountdownAndEnds()
    {
        var game = GameRun.Start();
        game.Run("wait 1\nclick Canvas/BtnLeftAd\nwait 0.2");
        // Double income lasts 180 seconds, shown as 03:00, and doubles m_fMulCoin.
        Assert.Contains("text=\"03:00\"", GameRun.Show("Canvas/BtnLeftAd/TxtMul"));
        Assert.Equal(2f, GameManager._Instance.m_fMulCoin);
        game.Run("wait 60");
        // After 60 s only the "02:0" prefix is checked, so either 02:00 or 02:01 passes.
        Assert.Contains("text=\"02:0", GameRun.Show("Canvas/BtnLeftAd/TxtMul"));
        game.Run("wait 121");
        // After 181 s in all, the idle label returns and the multiplier is back to 1.
        Assert.Contains("text=\"双倍收益\"", GameRun.Show("Canvas/BtnLeftAd/TxtMul"));
        Assert.Equal(1f, GameManager._Instance.m_fMulCoin);
    }

    [Fact]
    public void LeftAdReminderStartsAfter60sWithoutDoubleIncome()
    {
        var game = GameRun.Start();
        var ani = GameObject.Find("Canvas/BtnLeftAd").GetComponent<Animator>();
        game.Run("wait 59");
        // The reminder flag switches on between 59 and 60.5 seconds and is cleared by clicking the
        // button.
        Assert.False(ani.GetBool("bLeftAdReminder"));
        game.Run("wait 1.5");
        Assert.True(ani.GetBool("bLeftAdReminder"));
        game.Run("click Canvas/BtnLeftAd");
        Assert.False(ani.GetBool("bLeftAdReminder"));
    }

    [Fact]
    public void WalletBonusShowsAnAmountAndCollectingAddsIt()
    {
        var game = GameRun.Start();
        game.Run("wait 1\nclick Canvas/Wallet\nwait 0.3");
        // The value is the text between the first pair of quotes in the dump; for example "1.2k"
        // gives 1.2 × 1000 = 1200.
        string strShown = GameRun.Show("Canvas/DlgWalletBonus/Container/TxtValue").Split('"')[1];
        double dShown = double.Parse(strShown.TrimEnd('k'), System.Globalization.CultureInfo.InvariantCulture) * 1000;
        ulong ulBefore = Money;
        game.Run("click Canvas/DlgWalletBonus/Container/BtnGet");
        Assert.Equal("Canvas/DlgWalletBonus: not active", GameRun.Show("Canvas/DlgWalletBonus"));
        // The range allows for the rounding of the shown value and for income earned between
        // showing and collecting.
        Assert.InRange((double)(Money - ulBefore), dShown - 10, dShown + 1000);
    }

    [Fact]
    public void FatHeadShowsAfter120sAndGoesWhenItsCircleEnds()
    {
        var game = GameRun.Start();
        game.Run("wait 119.5");
        // The head appears between 119.5 and 121.5 seconds, with its circle already partly
        // drained.
        Assert.Equal("Canvas/FatHead: not active", GameRun.Show("Canvas/FatHead"));
        game.Run("wait 2");
        Assert.Contains("children=[BigBg, ProgressCircle, MiniSpeedUp]", GameRun.Show("Canvas/FatHead"));
        Assert.InRange(GameObject.Find("FatHead/ProgressCircle").GetComponent<Image>().fillAmount, 0.8f, 0.99f);
        game.Run("wait 9");
        // Within nine more seconds the circle runs out and the head hides.
        Assert.Equal("Canvas/FatHead: not active", GameRun.Show("Canvas/FatHead"));
    }

    [Fact]
    public void FatHeadSpeedUpRunsTheGameAtDoubleSpeedFor90s()
    {
        var game = GameRun.Start();
        // Clicking the head just after 120 s raises Time.timeScale to 2, still 2 at about 89.3 s
        // later and back to 1 by about 90.3 s.
        game.Run("wait 120.2\nclick Canvas/FatHead\nwait 0.3");
        Assert.Equal(2f, Time.timeScale);
        game.Run("wait 89");
        Assert.Equal(2f, Time.timeScale);
        game.Run("wait 1");
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// Cards 0 to 2 sit under CardsLeft and cards 3 to 5 under CardsRight.
    /// </summary>
    static string CardPath(int k) => "GameChange(Clone)/Cards" + (k < 3 ? "Left" : "Right") + "/Card" + k;

    /// <summary>Plays the cup game from the second Fat head: picks the given number of winning cups.</summary>
    static (string shown, ulong gain) PlayCupGame(GamePlayer game, int iWins)
    {
        // The first Fat head comes at 120 s; waiting 240.3 s reaches the second one, which opens
        // the cup game.
        game.Run("wait 240.3\nclick Canvas/FatHead\nwait 1");
        // Waits up to 40 seconds until the first lid's collider is enabled, that is until lids can
        // be tapped.
        for (int i = 0; i < 40 && !GameObject.Find(CardPath(0) + "/Lid").GetComponent<BoxCollider2D>().enabled; i++) game.Run("wait 1");
        // A winning card is one whose Food renderer has a sprite.
        var winners = Enumerable.Range(0, 6).Where(k => GameObject.Find(CardPath(k) + "/Food").GetComponent<SpriteRenderer>().sprite != null).ToList();
        var losers = Enumerable.Range(0, 6).Except(winners).ToList();
        // Two picks: the first iWins winners, then losers; for iWins 1 that is one winner and the
        // first loser.
        var picks = winners.Take(iWins).Concat(losers).Take(2);
        ulong ulBefore = Money;
        foreach (int k in picks)
        {
            Assert.Equal("", game.Run("tap " + CardPath(k) + "/Lid"));
            // A second tap on an opened lid finds nothing, so each lid counts only once.
            Assert.Contains("nothing to touch", game.Run("tap " + CardPath(k) + "/Lid"));
        }
        ulong ulGain = Money - ulBefore;
        // Returns the total text between the dialog's quotes together with the money actually
        // gained.
        return (GameRun.Show("GameChange(Clone)/Canvas/DlgBonus/TxtTotalPrice").Split('"')[1], ulGain);
    }

    [Theory]
    [InlineData(0, 20000)]
    [InlineData(1, 40000)]
    [InlineData(2, 440000)]
    public void CupGameAddsTheBonusItShowsAndReturnsWithTheMusic(int iWins, ulong ulBonus)
    {
        var game = GameRun.Start();
        var (strShown, ulGain) = PlayCupGame(game, iWins);
        Assert.Equal(Comm.ConvertToUnit(ulBonus), strShown);
        // The extra 500 allows for ordinary income earned during the game.
        Assert.InRange(ulGain, ulBonus, ulBonus + 500);
        // The volume is zeroed first so that returning must restore every source to 1.
        GameObject.Find("MusicManager").GetComponent<MusicManager>().SetVolume(0);
        game.Run("click GameChange(Clone)/Canvas/DlgBonus/BtnOk\nwait 0.2");
        Assert.Equal("GameChange(Clone): not active", GameRun.Show("GameChange(Clone)"));
        Assert.Contains("active", GameRun.Show("Canvas/TouchLayer"));
        Assert.All(Camera.main.GetComponents<AudioSource>(), s => Assert.Equal(1f, s.volume));
        Assert.False(Camera.main.GetComponents<AudioSource>()[3].mute);
    }

    [Fact]
    public void FoodGameMovesOnItsButtonsScoresAddsItAndReturns()
    {
        var game = GameRun.Start();
        PlayCupGame(game, 0);
        // The next Fat head, 240 s later, opens the food game instead of the cup game.
        game.Run("click GameChange(Clone)/Canvas/DlgBonus/BtnOk\nwait 240\nclick Canvas/FatHead\nwait 0.3");
        Assert.Contains("active", GameRun.Show("GameFat(Clone)"));
        var fat = GameObject.Find("GameFat(Clone)/Fat").transform;
        game.Run("click GameFat(Clone)/Canvas/Btn0");
        float fX0 = fat.position.x;
        game.Run("click GameFat(Clone)/Canvas/Btn3");
        // Btn3 moves the Fat to the right of where Btn0 left it, and its Bar3 appears.
        Assert.True(fat.position.x > fX0);
        Assert.Contains("Bar3", GameRun.Show("GameFat(Clone)/Canvas"));
        game.Run("click GameFat(Clone)/Canvas/Btn1");
        ulong ulBefore = Money;
        var ani = GameObject.Find("GameFat(Clone)").transform.Find("DestroyAni").gameObject;
        bool bShown = false, bHidden = false;
        // Polls in 0.1 s steps for up to 30 seconds until DlgBonus appears, recording that
        // DestroyAni showed and then hid again.
        for (int i = 0; i < 300 && GameObject.Find("GameFat(Clone)/Canvas/DlgBonus") == null; i++)
        {
            game.Run("wait 0.1");
            if (ani.activeSelf) bShown = true;
            else if (bShown) bHidden = true;
        }
        Assert.True(bShown && bHidden);
        // The score comes from SceneParam, which the bonus dialog and the money both follow.
        ulong ulScore = SceneParam.ulMiniTotalPrice;
        Assert.True(ulScore > 0);
        Assert.Contains("text=\"" + Comm.ConvertToUnit(ulScore) + "\"", GameRun.Show("GameFat(Clone)/Canvas/DlgBonus/TxtTotalPrice"));
        Assert.True(Money >= ulBefore + ulScore);
        game.Run("click GameFat(Clone)/Canvas/DlgBonus/BtnOk\nwait 0.2");
        Assert.Equal("GameFat(Clone): not active", GameRun.Show("GameFat(Clone)"));
        Assert.Contains("active", GameRun.Show("Canvas/TouchLayer"));
    }
}
