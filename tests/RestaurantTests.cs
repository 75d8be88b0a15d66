/*
 * Follows city1's customers through their behaviour states and checks that a restart rebuilds
 * customers, plates, finish points and chef levels from the JSON save. It also recomputes a
 * payment from the value config to compare with Customer.GetPayment. Customers, chefs and coins
 * are found through CityManager lists and scene paths, and the save is edited and read back
 * through GameRun and LitJson.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Customers, chefs, plates, payment and tip coins.</summary>
public class RestaurantTests
{
    static CityManager City(int i) => GameObject.Find("city" + i + "/CityManager").GetComponent<CityManager>();

    [Fact]
    public void ACustomerWalksInFetchesAPlateEatsPaysTipsAndLeaves()
    {
        var game = GameRun.Start();
        game.Run("wait 3");
        Customer customer = City(1).m_listCustomers[0].GetComponent<Customer>();
        Chair chair = customer.m_objChairPoint.GetComponent<Chair>();
        ulong ulMoney = GameManager._Instance.m_ulTotalMoney;
        var steps = new List<BevState>();
        // Steps frame by frame for at most 30 × 60 frames and stops once the customer object is
        // destroyed, which Unity's bool conversion reports as false.
        for (int i = 0; i < 30 * 60 && customer; i++)
        {
            // A state is recorded only when it differs from the last one, so steps holds the
            // distinct sequence.
            if (steps.Count == 0 || steps[steps.Count - 1] != (BevState)customer.m_iCurrentBev) steps.Add((BevState)customer.m_iCurrentBev);
            game.Wait(GamePlayer.FrameTime);
        }
        Assert.False(customer);
        Assert.Equal(new[] { BevState.GoToChair, BevState.WaitPlate, BevState.GoToPlate, BevState.TakePlate, BevState.BackToChair, BevState.Eat, BevState.QuickDone, BevState.Leave }, steps);
        // The destroyed customer must also have been removed from the city's list.
        Assert.DoesNotContain(City(1).m_listCustomers, t => !t);
        Assert.True(GameManager._Instance.m_ulTotalMoney > ulMoney);

        Coin coin = GameObject.Find("city1/coin(Clone)").GetComponent<Coin>();
        ulMoney = GameManager._Instance.m_ulTotalMoney;
        Assert.Equal("", game.Run("tap city1/coin(Clone)\nwait 2"));
        Assert.False(coin.GetComponent<BoxCollider2D>().enabled);
        // Collecting the coin disables its collider and adds at least its tip.
        Assert.True(GameManager._Instance.m_ulTotalMoney >= ulMoney + (ulong)coin.m_dTip);
    }

    [Fact]
    public void AGameStartedAgainHasItsCustomersPlatesAndChefLevelsBackAsSaved()
    {
        var game = GameRun.Start();
        game.Run("wait 81");
        GameRun.EditSave(d => d["listCity"][0]["chefBlack"]["iLevelColor"] = 3);
        Save save = LitJson.JsonMapper.ToObject<Save>(System.IO.File.ReadAllText(GameRun.SavePath));
        ArchiveCity city = save.listCity[0];
        // By 81 seconds at least one saved customer is holding a plate, so plate restoring is
        // exercised.
        Assert.Contains(city.listCustomer, c => c.bHasPlate);

        // Checked after 0.04 s, before restored customers can change state.
        GameRun.Start(bKeepData: true).Run("wait 0.04");
        var customers = City(1).m_listCustomers.Select(t => t.GetComponent<Customer>()).ToList();
        Assert.Equal(city.listCustomer.Select(c => (c.iChairIndex, c.iCurrentBev, c.bHasPlate)),
            customers.Select(c => (c.m_iChairIndex, c.m_iCurrentBev, c.m_objPlate != null)));
        Assert.Equal(city.listCustomer.Where(c => c.bHasPlate).Select(c => c.iFood1Id),
            customers.Where(c => c.m_objPlate != null).Select(c => c.m_objPlate.GetComponent<Plate>().m_listFoods[0].m_iFoodId));
        // A finish point counts as empty exactly when it has one child.
        Assert.Equal(city.listFinishPoint.Select(f => f.bEmpty), City(1).m_listFinishPoint.Select(t => t.childCount == 1));
        Assert.Equal(3, GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>().m_iLevelColor);
    }

    [Fact]
    public void PaymentIsUnitPriceTimesLevelTimesTheChefsMultiplesAndDoubleIncome()
    {
        var game = GameRun.Start();
        game.Run("wait 3");
        Chef chef = GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>();
        Assert.Equal(GameManager._Instance.m_listFoods.Take(4), new[] { chef.m_food1, chef.m_food2, chef.m_food3, chef.m_food4 });
        chef.m_levelFood1 = 3;
        chef.m_iLevelColor = 2;
        chef.m_iLevelTaste = 10;
        GameManager._Instance.m_fMulCoin = 2;
        Customer customer = City(1).m_listCustomers[0].GetComponent<Customer>();
        Plate plate = Object.Instantiate(Resources.Load<GameObject>("Prefabs/plate")).GetComponent<Plate>();
        plate.m_strChef = "chefBlack";
        plate.m_listFoods.Add(chef.m_food1);
        ValueConfig config = GameManager._Instance.m_valueConfig;
        // Worked through: unit price × 100 × food level 3 × colour multiple at level 2 × flavour
        // entry 0 × taste multiple at level 10 × double income 2, compared to six decimal places.
        double dExpected = chef.m_food1.m_dUnitPrice * 100 * 3 * config.dtColor["city1"][2].fMultiple * config.dtFlavor["city1"][0].fMultiple * config.dtTaste["city1"][10].fMultiple * 2;
        Assert.Equal(dExpected, customer.GetPayment(plate), 6);
    }
}
