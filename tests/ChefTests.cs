/*
 * Drives the chef purchases end to end by sending text commands ("tap", "click", "wait", "drag",
 * "key escape") to a GamePlayer, then reading back the scene objects, the money on
 * GameManager._Instance and the level fields of the Chef components. Each test starts from either
 * a new game (NewGame) or a save edited as JsonData (SavedGame). Most tests end with Restart,
 * which checks that what was bought survives the save made by the back key. GameRun.Show gives a
 * text view of an object; the tests match its active state and its child list against it. Buy ties
 * each price label to the money actually taken.
 */
using System;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>The dish dialog, the chef upgrade dialog, a chef's own panel and
/// hiring, each kept by a restart.</summary>
public class ChefTests
{
    /// <summary>
    /// Read fresh on every access, so a value taken before a click can be compared with one taken
    /// after it.
    /// </summary>
    static ulong Money => GameManager._Instance.m_ulTotalMoney;

    /// <summary>
    /// The Chef component sits on the "eye" child, at the path city/chefName/eye. strChef is
    /// therefore "Black", "White" or "Red" in that casing, matching the scene's object names.
    /// </summary>
    static Chef ChefOf(string strChef, string strCity = "city1") =>
        GameObject.Find(strCity + "/chef" + strChef + "/eye").GetComponent<Chef>();

    /// <summary>A new game past the guide, city3 and city4 loaded: 10k, and the first customer
    /// pays only after ~12 s.</summary>
    static GamePlayer NewGame()
    {
        var game = GameRun.Start();
        game.Run("wait 1");
        return game;
    }

    /// <summary>A game saved by the back key, edited, and started again without time away.</summary>
    static GamePlayer SavedGame(Action<JsonData> edit)
    {
        // The caller's edit runs after the timestamp is reset, so a test could still set its own
        // timestamp.
        var game = GameRun.StartFromSave(d => { d["dOfflineTimestamp"] = 0.0; edit(d); });
        game.Run("wait 0.5");
        return game;
    }

    /// <summary>The back key saves; the app then starts again on the same folder.</summary>
    static GamePlayer Restart(GamePlayer game)
    {
        game.Run("key escape");
        // The tests ignore the player this returns and read the reloaded state through
        // GameObject.Find.
        var next = GameRun.Start(bKeepData: true);
        next.Run("wait 0.5");
        return next;
    }

    /// <summary>
    /// Reads the string of a UI Text component, so strPath must name an object that carries one.
    /// </summary>
    static string Text(string strPath) => GameObject.Find(strPath).GetComponent<UnityEngine.UI.Text>().text;

    /// <summary>Clicks a button and checks that the money dropped by exactly the price it showed.</summary>
    static void Buy(GamePlayer game, string strButton, string strPriceText)
    {
        // Labels such as DlgChefUnlocked's "$20k" carry a dollar sign, which is trimmed here. The
        // rest must equal Comm.ConvertToUnit of the amount paid: the first colour skill shows
        // "1k", so paying 1000 must format as "1k".
        string strShown = Text(strPriceText).TrimStart('$');
        ulong ulBefore = Money;
        game.Run("click " + strButton);
        Assert.Equal(strShown, Comm.ConvertToUnit(ulBefore - Money));
    }

    [Fact]
    public void TappingAChefOpensItsPanelWhereSkillsAndDishesAreBought()
    {
        var game = NewGame();
        // Tapping the chef opens its panel, records the tapped chef in TempVal.m_objChef and turns
        // the touch layer off while the panel is open.
        game.Run("tap city1/chefBlack/armatureName");
        Assert.StartsWith("Canvas/DlgNewChefUp: active", GameRun.Show("Canvas/DlgNewChefUp"));
        Assert.Same(ChefOf("Black").gameObject, TempVal.m_objChef);
        Assert.Contains("not active", GameRun.Show("TouchLayer"));

        Assert.Equal("1k", Text("SkillPage/ItemColor/BtnUp/TxtPrice"));
        Buy(game, "SkillPage/ItemColor/BtnUp", "SkillPage/ItemColor/BtnUp/TxtPrice");
        Assert.Equal("Lv.1", Text("SkillPage/ItemColor/TxtLevel"));
        // The colour skill's price doubles with each level: 1k at level 0, then 2k at level 1.
        Assert.Equal("2k", Text("SkillPage/ItemColor/BtnUp/TxtPrice"));
        // In a new game the first dish is already at level 1, so this purchase raises it to Lv.2.
        // The restart below checks for (1, 2).
        Buy(game, "FoodPage/ItemBar1/BtnUp", "FoodPage/ItemBar1/BtnUp/TxtPrice");
        Assert.Equal("Lv.2", Text("FoodPage/ItemBar1/TxtLevel"));

        var ani = GameObject.Find("DlgNewChefUp/AniContainer").GetComponent<Animator>();
        // BtnLeft sets the animator's bSwitchFood to true and BtnRight sets it back to false,
        // switching between the skill page and the food page.
        game.Run("click DlgNewChefUp/AniContainer/BtnLeft");
        Assert.True(ani.GetBool("bSwitchFood"));
        game.Run("click DlgNewChefUp/AniContainer/BtnRight");
        Assert.False(ani.GetBool("bSwitchFood"));

        game.Run("click DlgNewChefUp/BtnClose");
        Assert.Contains("not active", GameRun.Show("Canvas/DlgNewChefUp"));
        Assert.StartsWith("TouchLayer: active", GameRun.Show("TouchLayer"));
        // Once the panel is closed, the chef's BoxCollider2D is enabled, so the chef can be tapped
        // again.
        Assert.True(GameObject.Find("city1/chefBlack/armatureName").GetComponent<BoxCollider2D>().enabled);

        Restart(game);
        Assert.Equal((1, 2), (ChefOf("Black").m_iLevelColor, ChefOf("Black").m_levelFood1));
    }

    [Fact]
    public void ChefUpgradeDialogRaisesOneSkillForThePriceShownAndMovesBetweenChefs()
    {
        var game = NewGame();
        game.Run("click Canvas/BtnChef");
        // BtnUnlocked buys level 1 of Flavor for 1500 and BtnUpgrade buys level 2 for 3000. That
        // leaves 10000 - 4500 = 5500. Each level adds 10% to the shown value, so level 2 reads
        // "20%".
        Buy(game, "ChefBlack/Flavor/BtnUnlocked", "ChefBlack/Flavor/BtnUnlocked/TxtPrice");
        Buy(game, "ChefBlack/Flavor/BtnUpgrade", "ChefBlack/Flavor/BtnUpgrade/TxtPrice");
        Chef black = ChefOf("Black");
        Assert.Equal((0, 2, 0), (black.m_iLevelColor, black.m_iLevelFlavor, black.m_iLevelTaste));
        Assert.Equal(10000ul - 1500 - 3000, Money);
        Assert.Equal("20%", Text("ChefBlack/Flavor/TxtVal"));

        var ani = GameObject.Find("Canvas/DlgChefUpgrade/AniContainer/ChefContainer").GetComponent<Animator>();
        // The dialog opens on the black chef's page. One step left reaches the edge page, and
        // BtnLeft drops out of the container's child list. Two steps right then cross to the
        // opposite edge, where BtnRight drops out instead.
        game.Run("click DlgChefUpgrade/AniContainer/BtnLeft");
        Assert.True(ani.GetBool("bChefLeft"));
        Assert.Contains("children=[BtnRight, ChefContainer]", GameRun.Show("DlgChefUpgrade/AniContainer"));
        game.Run("click DlgChefUpgrade/AniContainer/BtnRight\nclick DlgChefUpgrade/AniContainer/BtnRight");
        Assert.Equal((false, true), (ani.GetBool("bChefLeft"), ani.GetBool("bChefRight")));
        Assert.Contains("children=[BtnLeft, ChefContainer]", GameRun.Show("DlgChefUpgrade/AniContainer"));
        game.Run("click DlgChefUpgrade/AniContainer/BtnLeft\nclick Canvas/DlgChefUpgrade/BtnClose");
        Assert.Contains("not active", GameRun.Show("Canvas/DlgChefUpgrade"));

        Restart(game);
        Assert.Equal(2, ChefOf("Black").m_iLevelFlavor);
    }

    [Fact]
    public void TappingTheWhiteLockAndConfirmingHiresAChefWhoCooks()
    {
        // Starting with 30000, hiring the white chef at $20k must leave exactly 10000.
        var game = SavedGame(d => d["strTotalMoney"] = "30000");
        game.Run("tap city1/LockedChefWhite/lock");
        Assert.Equal("$20k", Text("Canvas/DlgChefUnlocked/Box/TxtPrice"));
        game.Run("click Canvas/DlgChefUnlocked/Box/BtnUnlock");
        Assert.Equal(10000ul, Money);
        Assert.Contains("not active", GameRun.Show("Canvas/DlgChefUnlocked"));
        Assert.Contains("not active", GameRun.Show("city1/LockedChefWhite"));
        Assert.True(ChefOf("White")._Unlocked);

        // After four seconds, at least one finish point on the belt is assigned to "chefWhite",
        // which shows the hired chef is cooking.
        game.Run("wait 4");
        var points = GameObject.Find("city1/CityManager").GetComponent<CityManager>().m_listFinishPoint;
        Assert.Contains(points, p => p.GetComponent<FinishPoint>().m_strChef == "chefWhite");
        game.Run("click Canvas/FoodContainer/BtnUnlock");
        // The second chef's first dish now offers Up, with no Locked, Unlocked or Finish cover.
        Assert.Contains("children=[FoodImg, FoodName, TxtPrice, Number, Up]", GameRun.Show("ItemChef2/ItemBar1"));

        Restart(game);
        Assert.True(ChefOf("White")._Unlocked);
    }

    [Fact]
    public void DishDialogUnlocksTheSecondDishOnceTheFirstIsAtLevel4()
    {
        var game = NewGame();
        game.Run("click Canvas/FoodContainer/BtnUnlock");
        // The second dish starts Locked. The first dish starts at level 1, so three purchases take
        // it to x4, where it shows Finish.
        Assert.Contains("Locked]", GameRun.Show("ItemChef1/ItemBar2"));
        for (int i = 0; i < 3; i++) Buy(game, "ItemChef1/ItemBar1/Up", "ItemChef1/ItemBar1/Up/Price");
        Assert.Equal("x4", Text("ItemChef1/ItemBar1/Number"));
        Assert.Contains("Finish]", GameRun.Show("ItemChef1/ItemBar1"));

        // The second dish becomes Unlocked only once the first dish reaches level 4. Unlocking it
        // puts it at level 1, and three Up purchases bring it to x4, which in turn unlocks the
        // third dish.
        Assert.Contains("Unlocked]", GameRun.Show("ItemChef1/ItemBar2"));
        Buy(game, "ItemChef1/ItemBar2/Unlocked", "ItemChef1/ItemBar2/Unlocked/Price");
        for (int i = 0; i < 3; i++) Buy(game, "ItemChef1/ItemBar2/Up", "ItemChef1/ItemBar2/Up/Price");
        Assert.Equal("x4", Text("ItemChef1/ItemBar2/Number"));
        Assert.Contains("Unlocked]", GameRun.Show("ItemChef1/ItemBar3"));
        game.Run("click DlgFoodUpgrade/DlgEffect/BtnClose");

        Restart(game);
        Assert.Equal((4, 4, 0), (ChefOf("Black").m_levelFood1, ChefOf("Black").m_levelFood2, ChefOf("Black").m_levelFood3));
    }

    /// <summary>Short of the price, each buying button is covered by its disabled state and
    /// nothing is paid or raised.</summary>
    [Theory]
    [InlineData("tap city1/chefBlack/armatureName", "SkillPage/ItemColor/BtnUp", "Disabled")]
    [InlineData("tap city1/chefBlack/armatureName", "FoodPage/ItemBar1/BtnUp", "Disabled")]
    [InlineData("click Canvas/BtnChef", "ChefBlack/Color/BtnUnlocked", "BtnDisabled")]
    [InlineData("click Canvas/FoodContainer/BtnUnlock", "ItemChef1/ItemBar1/Up", "Disabled")]
    [InlineData("click Canvas/FoodContainer/BtnUnlock", "ItemChef1/ItemBar2/Unlocked", "Disabled", 4)]
    [InlineData("tap city1/LockedChefWhite/lock", "Canvas/DlgChefUnlocked/Box/BtnUnlock", "BtnDisabled")]
    public void ShortOfMoneyNothingIsBought(string strOpen, string strButton, string strCover, int iFood1 = 1)
    {
        // 50 is below every price in the cases. iFood1 = 4 is needed only for the second-dish
        // case, because that dish's Unlocked button appears only once the first dish is at level
        // 4.
        var game = SavedGame(d => { d["strTotalMoney"] = "50"; d["listCity"][0]["chefBlack"]["iLevelFood1"] = iFood1; });
        game.Run(strOpen);
        // The click reports the cover lying on top of the button instead of running the button's
        // handler.
        Assert.Contains("covered by " + strCover, game.Run("click " + strButton));
        // The button's own handler, reached past its cover, takes nothing either.
        GameObject.Find(strButton).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Chef black = ChefOf("Black");
        Assert.Equal(50ul, Money);
        Assert.Equal((0, iFood1, 0), (black.m_iLevelColor, black.m_levelFood1, black.m_levelFood2));
        // The white chef's object stays inactive, so the lock case hired nobody.
        Assert.Contains("not active", GameRun.Show("city1/chefWhite"));
    }

    /// <summary>The chef's badge asks for an affordable skill below the last level; one at the last
    /// level (price 0) does not count.</summary>
    [Theory]
    [InlineData("50", false)]
    [InlineData("1500", true)]
    public void ChefBadgeShowsForAnAffordableSkillBelowTheLastLevel(string strMoney, bool bShown)
    {
        // Level 10 is the last colour level, so it does not count. With 1500, Flavor's first
        // level, which costs 1500, is affordable and the badge shows. With 50, nothing is
        // affordable and it stays hidden.
        SavedGame(d => { d["strTotalMoney"] = strMoney; d["listCity"][0]["chefBlack"]["iLevelColor"] = 10; });
        Assert.Equal(bShown, GameRun.Show("city1/chefBlack").Contains("warning"));
    }

    /// <summary>Each city's twelve dishes have twelve images, and a group's free first dish is priced
    /// by no larger multiple of its unit price than the group's next dish.</summary>
    [Fact]
    public void DishTablesGiveEachDishItsImageAndEachGroupOneMultiple()
    {
        var foods = new FoodStore().m_listFoods;
        // Dish ids are grouped twelve to a city by (id - 1) / 12, so ids 1 to 12 form city 0. Each
        // group must use twelve distinct m_imgUp images.
        for (int c = 0; c < 10; c++)
            Assert.Equal(12, foods.Where(f => (f.m_iFoodId - 1) / 12 == c).Select(f => f.m_imgUp).Distinct().Count());
        // The bound i + 1 < Count keeps foods[i + 1] in range. A dish whose first level is free is
        // compared with the next dish: its level-2 price, divided by its unit price, must lie
        // between 1 and that next dish's level-1 price divided by its own unit price.
        for (int i = 0; i + 1 < foods.Count; i++)
            if (foods[i].m_dLevel1UnlockPrice == 0)
                Assert.InRange(foods[i].m_dLevel2UnlockPrice / foods[i].m_dUnitPrice, 1, foods[i + 1].m_dLevel1UnlockPrice / foods[i + 1].m_dUnitPrice);
    }

    /// <summary>A skill at level L shows dtColor/dtFlavor/dtTaste[city][L]: doubling from 1k, 1.5k
    /// and 2k; level 10 is the last.</summary>
    [Theory]
    [InlineData("Color", 0, "1k")]
    [InlineData("Flavor", 4, "24k")]
    [InlineData("Taste", 9, "1.024m")]
    [InlineData("Color", 10, null)]
    public void SkillPricesFollowTheTablesUpToTheLastLevel(string strSkill, int iLevel, string strPrice)
    {
        // A balance of 100 million keeps money from hiding any price. Worked cases: Flavor starts
        // at 1.5k, so level 4 is 1.5k × 16 = 24k. Taste starts at 2k, so level 9 is 2k × 512 =
        // 1024k, shown as "1.024m".
        var game = SavedGame(d => { d["strTotalMoney"] = "100000000"; d["listCity"][0]["chefBlack"]["iLevel" + strSkill] = iLevel; });
        game.Run("tap city1/chefBlack/armatureName");
        string strPanel = GameRun.Show("SkillPage/Item" + strSkill);
        if (strPrice == null)
        {
            // At level 10 the skill shows Finish in place of BtnUp, so there is no price to read.
            Assert.Contains("children=[TxtLevel, Finish]", strPanel);
            return;
        }
        Assert.Equal(strPrice, Text("SkillPage/Item" + strSkill + "/BtnUp/TxtPrice"));
        // The same price must appear on the chef upgrade dialog's BtnUpgrade, so both dialogs read
        // the same table.
        game.Run("click DlgNewChefUp/BtnClose\nclick Canvas/BtnChef");
        Assert.Equal(strPrice, Text("ChefBlack/" + strSkill + "/BtnUpgrade/TxtPrice"));
    }

    /// <summary>A city whose white chef is not hired shows it locked in both dialogs, also after
    /// another city's hired white chef was shown there (they kept the last chef found).</summary>
    [Fact]
    public void AnotherCitysUnhiredChefShowsLockedInBothDialogs()
    {
        var game = SavedGame(d =>
        {
            d["strTotalMoney"] = "1000000";
            d["listCity"][0]["chefWhite"]["bUnlocked"] = true;
            d["listCity"][0]["chefWhite"]["iLevelColor"] = 5;
        });
        // In city1 the white chef is hired at colour level 5, which shows as 50%. Opening and
        // closing both dialogs here makes each of them show this hired chef first.
        game.Run("click Canvas/BtnChef");
        Assert.Equal("50%", Text("ChefWhite/Color/TxtVal"));
        game.Run("click Canvas/DlgChefUpgrade/BtnClose\nclick Canvas/FoodContainer/BtnUnlock\nclick DlgFoodUpgrade/DlgEffect/BtnClose");

        // The drag moves the camera on to city2, which is then unlocked. The assert confirms that
        // MainCamera now treats city2 as the current city.
        game.Run("drag 2000\nwait 1\ntap city2/UnlockCity\nclick Canvas/BtnChef");
        Assert.Equal("city2", Camera.main.GetComponent<MainCamera>()._CurrentCityName);
        Assert.Equal("0%", Text("ChefWhite/Color/TxtVal"));
        // In city2 the white chef shows 0% and BtnLocked, not city1's values.
        Assert.Contains("children=[Slider, TxtVal, BtnLocked]", GameRun.Show("ChefWhite/Color"));
        game.Run("click Canvas/DlgChefUpgrade/BtnClose\nclick Canvas/FoodContainer/BtnUnlock");
        // The unhired chef's first dish shows "x-1" in the dish dialog, not city1's level.
        Assert.Equal("x-1", Text("ItemChef2/ItemBar1/Number"));
    }
}
