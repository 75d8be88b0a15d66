/*
 * Drives the game through scripted GameRun commands (wait, drag, tap, click, key) and checks
 * scrolling between cities, unlocking them, and the belt-speed and seat upgrade panels. Results
 * come from live components and from the text dumps that GameRun.Show returns. Each test starts
 * its own run, either fresh or from an edited save. The static helpers look objects up again on
 * every access, so they see whatever the current run created. Restarts with bKeepData then check
 * what the save kept.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scrolling between cities and unlocking one; belt speed and seat panels and their
/// upgrade badges.</summary>
public class CityPanelTests
{
    static MainCamera Cam => Camera.main.GetComponent<MainCamera>();
    /// <summary>
    /// Finds city i's CityManager by scene path on every call, so after a restart it returns the
    /// new run's object.
    /// </summary>
    static CityManager City(int i) => GameObject.Find("city" + i + "/CityManager").GetComponent<CityManager>();
    static ulong Money => GameManager._Instance.m_ulTotalMoney;
    /// <summary>
    /// A plain substring test on the dump, so any child whose name contains strChild also counts.
    /// </summary>
    static bool Shows(string strPath, string strChild) => GameRun.Show(strPath).Contains(strChild);
    /// <summary>
    /// A badge counts as shown when a "Warning" child is listed under the panel button; the tests
    /// treat that as the upgrade being affordable.
    /// </summary>
    static bool SpeedBadge => Shows("Canvas/SpeedContainer/BtnSpeed", "Warning");
    static bool SeatBadge => Shows("Canvas/SeatContainer/BtnSeat", "Warning");

    [Fact]
    public void DraggingUpScrollsCityByCityToCity10AndBack()
    {
        var game = GameRun.Start();
        game.Run("wait 1");
        // Nine drags of 3514 walk from city1 up to city10, one city per drag.
        for (int i = 2; i <= 10; i++)
        {
            game.Run("drag 3514");
            Assert.Equal("city" + i, Cam._CurrentCityName);
            // The next-city name is clamped at the top: at i = 10, Math.Min(11, 10) gives city10,
            // so next equals current.
            Assert.Equal("city" + Math.Min(i + 1, 10), Cam._NextCityName);
            // loaded at once, long before the 10 s loader would reach it
            Assert.NotNull(GameObject.Find(Cam._NextCityName + "/CityManager"));
            // a locked city: its panels are covered, no badge, its music silent
            Assert.Equal("Canvas/SpeedContainerDis: active children=[]", GameRun.Show("Canvas/SpeedContainerDis"));
            // Neither badge may show over a locked city, even though city1's 10k could pay a belt
            // level there.
            Assert.False(SpeedBadge || SeatBadge);
            // The fourth camera AudioSource in component order is the one muted while a locked
            // city is current.
            Assert.True(Camera.main.GetComponents<AudioSource>()[3].mute);
        }
        // Prices are formatted by Comm.ConvertToUnit, so 50000 shows as "50k".
        Assert.Contains("text=\"50k\"", GameRun.Show("city2/UnlockCity/TxtPrice"));
        Assert.Contains("text=\"5t\"", GameRun.Show("city10/UnlockCity/TxtPrice"));
        // A tenth drag past city10 cannot move further; the camera stays clamped at y 331.
        game.Run("drag 3514");
        Assert.Equal(331f, Camera.main.transform.position.y, 2);

        for (int i = 9; i >= 1; i--)
        {
            // Each drag of -3514 goes back down one city, with the next city clamped at city1.
            game.Run("drag -3514");
            Assert.Equal("city" + i, Cam._CurrentCityName);
            Assert.Equal("city" + Math.Max(i - 1, 1), Cam._NextCityName);
        }
        // One more drag clamps at y -2 on city1, which is open, so the cover is gone, the music
        // plays and the starting money lights the belt badge.
        game.Run("drag -3514");
        Assert.Equal(-2f, Camera.main.transform.position.y, 2);
        Assert.Equal("Canvas/SpeedContainerDis: not active", GameRun.Show("Canvas/SpeedContainerDis"));
        Assert.False(Camera.main.GetComponents<AudioSource>()[3].mute);
        Assert.True(SpeedBadge);
    }

    [Fact]
    public void TappingCity2WithMoneyEnoughOpensItForItsPriceAndARestartKeepsIt()
    {
        // The save is edited to 60000 so the 50k price of city2 is covered; a restored run opens
        // the offline dialog, which is dismissed before dragging.
        var game = GameRun.StartFromSave(d => d["strTotalMoney"] = "60000");
        game.Run("wait 0.5\nclick Canvas/DlgOfflineRewards/BgOfflineRewards/BtnNormal\ndrag 3514");
        ulong ulBefore = Money;
        game.Run("tap city2/UnlockCity");
        // Measured against ulBefore so that income earned before the tap does not disturb the
        // exact 50000 deduction.
        Assert.Equal(ulBefore - 50000, Money);
        Assert.True(City(2)._bUnlocked);
        Assert.Equal("city2/UnlockCity: not active", GameRun.Show("city2/UnlockCity"));
        // Only an open city has its chef present, found through the chef's eye object.
        Assert.NotNull(GameObject.Find("city2/chefBlack/eye"));
        Assert.Equal(2, GameManager._Instance.m_iUnlockCityNumber);
        // The unlocked count is kept both on GameManager and in SceneParam.
        Assert.Equal(2, SceneParam.iUnlockCityNumber);
        // the panels now show open city2: its first belt level (5k) is affordable, a seat (18k) not
        game.Run("wait 0.1");
        Assert.True(SpeedBadge);
        Assert.False(SeatBadge);

        // Customers begin arriving in the new city within four seconds.
        game.Run("wait 4");
        Assert.NotEmpty(City(2).m_listCustomers);

        // Escape writes the save, as the quit test shows, so the restart with bKeepData reads the
        // unlock back.
        game.Run("key escape");
        GameRun.Start(bKeepData: true).Run("wait 0.5");
        Assert.True(City(2)._bUnlocked);
        Assert.Equal("city2/UnlockCity: not active", GameRun.Show("city2/UnlockCity"));
        Assert.Equal(2, GameManager._Instance.m_iUnlockCityNumber);
    }

    [Fact]
    public void TappingALockedCityShortOfMoneyChangesNothing()
    {
        var game = GameRun.Start();
        // A fresh game holds 10000, below city2's 50k, so the tap must be refused.
        game.Run("wait 0.5\ndrag 3514\ntap city2/UnlockCity\nwait 0.1");
        // Still exactly the starting 10000: nothing was deducted.
        Assert.Equal(10000ul, Money);
        Assert.False(City(2)._bUnlocked);
        Assert.StartsWith("city2/UnlockCity: active", GameRun.Show("city2/UnlockCity"));
        Assert.Equal(1, GameManager._Instance.m_iUnlockCityNumber);
    }

    [Fact]
    public void ACityOpenedWhileOnlyPartlyInViewHasItsChefLocksTappable()
    {
        // a new game, where a locked city's chef locks start untappable (a restored one leaves them be)
        var game = GameRun.Start();
        // Money is set directly instead of through a save, because the test needs a new game
        // rather than a restored one.
        GameManager._Instance.m_ulTotalMoney = 60000;
        // 15.5 units up city1 is still the current city, city2's lower edge in view
        game.Run("wait 0.5\ndrag 1550");
        Assert.Equal("city1", Cam._CurrentCityName);
        // The unlock happens while city1 is still current; 1550 + 1964 = 3514, so the second drag
        // completes one full city step.
        game.Run("tap city2/UnlockCity\ndrag 1964");
        Assert.Equal("city2", Cam._CurrentCityName);
        string output = game.Run("tap city2/LockedChefWhite/lock");
        // Empty output means the tap reached the lock with nothing covering it.
        Assert.Equal("", output);
        Assert.StartsWith("Canvas/DlgChefUnlocked: active", GameRun.Show("Canvas/DlgChefUnlocked"));
    }

    [Fact]
    public void SpeedUpgradeRaisesTheBeltForThePriceShownSpeedsCustomersAndIsSaved()
    {
        var game = GameRun.Start();
        game.Run("wait 2.5\nclick Canvas/SpeedContainer/BtnSpeed");
        Assert.Contains("text=\"Lv.1\"", GameRun.Show("Canvas/SpeedContainer/TxtLevel"));
        Assert.Contains("text=\"500\"", GameRun.Show("Canvas/SpeedContainer/TxtPrice"));
        // The first customer's nav agent is captured to compare its speed before and after the
        // upgrade.
        var customer = City(1).m_listCustomers[0].GetComponent<PolyNavAgent>();
        float fSpeedBefore = customer.maxSpeed;

        game.Run("click Canvas/SpeedContainer/BtnUpgrade");
        var belt = GameObject.Find("city1/conveyor_belt").GetComponent<ConveyorBelt>();
        Assert.Equal(1, belt.m_iSpeedIndex);
        // m_iSpeedIndex counts from zero, so index 1 is shown as Lv.2.
        Assert.Equal(12f, belt._Speed);
        // 10000 - 500 = 9500, the price the panel showed.
        Assert.Equal(9500ul, Money);
        Assert.Contains("text=\"Lv.2\"", GameRun.Show("Canvas/SpeedContainer/TxtLevel"));
        Assert.Contains("text=\"1k\"", GameRun.Show("Canvas/SpeedContainer/TxtPrice"));
        Assert.True(customer.maxSpeed > fSpeedBefore);

        game.Run("key escape");
        // After escape writes the save, listCity[0] is city1's entry.
        var data = LitJson.JsonMapper.ToObject(File.ReadAllText(GameRun.SavePath));
        Assert.Equal(1, (int)data["listCity"][0]["iSpeedIndex"]);
        Assert.Equal(12.0, (double)data["listCity"][0]["dSpeed"]);
    }

    [Fact]
    public void SeatUpgradeOpensAChairForItsPriceAndACustomerComesToIt()
    {
        var game = GameRun.Start();
        game.Run("wait 1\nclick Canvas/SeatContainer/BtnSeat");
        // Eight of the 32 chairs are open at start.
        Assert.Contains("text=\"8/32\"", GameRun.Show("Canvas/SeatContainer/TxtLevel"));
        Assert.Contains("text=\"1.8k\"", GameRun.Show("Canvas/SeatContainer/TxtPrice"));
        var chairs = City(1).m_listChairPoint.Select(t => t.GetComponent<Chair>()).ToList();
        // The closed chairs are taken before the upgrade, so the single chair that changes
        // afterwards can be identified.
        var closed = chairs.Where(c => !c.m_bUnlocked).ToList();

        game.Run("click Canvas/SeatContainer/BtnUpgrade");
        // 10000 - 1800 = 8200, the "1.8k" that was shown.
        Assert.Equal(8200ul, Money);
        Assert.Contains("text=\"9/32\"", GameRun.Show("Canvas/SeatContainer/TxtLevel"));
        Assert.Contains("text=\"2k\"", GameRun.Show("Canvas/SeatContainer/TxtPrice"));
        // Exactly one previously closed chair became unlocked; its index in the full list matches
        // its chairN object name.
        int iChair = chairs.IndexOf(Assert.Single(closed, c => c.m_bUnlocked));

        bool bCame = false;
        // Polls for up to 60 seconds until some customer is assigned that chair index.
        for (int i = 0; i < 60 && !bCame; i++)
        {
            game.Run("wait 1");
            bCame = City(1).m_listCustomers.Any(t => t.GetComponent<Customer>().m_iChairIndex == iChair);
        }
        Assert.True(bCame);
        Assert.StartsWith("city1/chairs/chair" + iChair + ": active", GameRun.Show("city1/chairs/chair" + iChair));
    }

    [Fact]
    public void AtTheLastLevelBothPanelsShowFinishAndNoBadgeWhateverTheMoney()
    {
        var game = GameRun.StartFromSave(d =>
        {
            d["strTotalMoney"] = "900000000";
            // Speed index 9 is shown as Lv.10, the last level, and opening every chair gives
            // 32/32.
            d["listCity"][0]["iSpeedIndex"] = 9;
            foreach (LitJson.JsonData chair in d["listCity"][0]["listChair"]) chair["bUnlocked"] = true;
        });
        game.Run("wait 0.5\nclick Canvas/DlgOfflineRewards/BgOfflineRewards/BtnNormal");
        Assert.Contains("text=\"Lv.10\"", GameRun.Show("Canvas/SpeedContainer/TxtLevel"));
        Assert.Contains("text=\"32/32\"", GameRun.Show("Canvas/SeatContainer/TxtLevel"));
        Assert.Contains("BtnFinish", GameRun.Show("Canvas/SpeedContainer"));
        Assert.Contains("BtnFinish", GameRun.Show("Canvas/SeatContainer"));
        Assert.False(SpeedBadge);
        Assert.False(SeatBadge);
        // The click lands on BtnFinish, which lies over BtnUpgrade, so no upgrade is bought
        // despite the money.
        Assert.Contains("covered by BtnFinish", game.Run("click Canvas/SpeedContainer/BtnUpgrade"));
    }

    /// <summary>At start, with the offline dialog still open: city1's next belt level costs 500,
    /// its ninth seat 1800; a badge shows exactly when its panel's price is covered.</summary>
    [Theory]
    [InlineData("100", false, false)]
    [InlineData("1799", true, false)]
    [InlineData("1800", true, true)]
    public void AtStartTheBadgesAndDisabledButtonsFollowTheMoney(string strMoney, bool bSpeed, bool bSeat)
    {
        // 100 covers neither price, 1799 covers 500 but not 1800, and 1800 covers both, so the
        // threshold is inclusive.
        var game = GameRun.StartFromSave(d => d["strTotalMoney"] = strMoney);
        game.Run("wait 0.5");
        Assert.Equal(ulong.Parse(strMoney), Money);
        Assert.Equal(bSpeed, SpeedBadge);
        Assert.Equal(bSeat, SeatBadge);
        // BtnDisabled is listed exactly when that panel shows no badge.
        Assert.Equal(!bSpeed, Shows("Canvas/SpeedContainer", "BtnDisabled"));
        Assert.Equal(!bSeat, Shows("Canvas/SeatContainer", "BtnDisabled"));
    }
}
