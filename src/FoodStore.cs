/*
 * Builds, in its constructor, a fixed list of 120 Food entries in m_listFoods, loading two sprites
 * for each entry from Unity Resources paths under Images/CityN. Ten braced blocks, one per CityN
 * folder, each add twelve entries in three groups of four. Every entry's tempo equals its list
 * position plus one, so tempo runs from 1 to 120. In each group a local sum is set from tempo and
 * a group multiplier. The group's first entry passes money 0 and sum1 to sum3 of one, two and
 * three times sum; the other three pass money sum and two, three and four times sum.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// 食物数据系统
public class FoodStore
{
    ///食物存储
    [HideInInspector]
    public List<Food> m_listFoods = new List<Food>();

    /// <summary>
    /// Fills m_listFoods by appending, so each new FoodStore starts from its own empty list and
    /// ends with its own 120 entries. Each braced block scopes its tempo and sum locals, which lets
    /// every block declare the same names again; without the braces the duplicate locals would not
    /// compile. Resources.Load is a Unity API used from the main thread, and it returns null for a
    /// path it cannot find, so that null is what the Food constructor receives.
    /// </summary>
    public FoodStore()
    {
        {
            // tempo1 through tempo10 feed both the tempo argument and the sum product, so changing
            // one value here moves that entry's tempo and all four derived amounts together;
            // tempo1 = 1 yields sum 80 below.
            double tempo1 = 1;
            double tempo2 = 2;
            double tempo3 = 3;
            double tempo4 = 4;
            double tempo5 = 5;
            double tempo6 = 6;
            double tempo7 = 7;
            double tempo8 = 8;
            double tempo9 = 9;
            // tempo10 is the last variable in this block; the final two entries of the City1 block
            // write their tempo as the literals 11 and 12 instead.
            double tempo10 = 10;
            // sum is overwritten before every Add and read only inside that Add's argument list,
            // so each Food gets the double value current at that call; moving an Add above its own
            // sum assignment would hand it the previous entry's amounts.
            double sum;

            // The first group of the City1 block uses multiplier 80: tempo 1 gives sum 80, and as
            // the group's opening entry it passes money 0, sum1 80, sum2 160, sum3 240.
            sum = tempo1 * 80;
            // The index argument 5 belongs to the entry at list position 0, so code that finds
            // entries by list position and code that searches by index reach different entries;
            // both sprites are loaded here, during construction.
            this.m_listFoods.Add(
                new Food(
                    index: 5,
                    type: "",
                    name: "脆鸡堡",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hamburger1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 2 × 80 = 160; as a follow-on entry in the group it passes money 160, sum1 320, sum2
            // 480, sum3 640, each one step above the opener's pattern.
            sum = tempo2 * 80;
            this.m_listFoods.Add(
                new Food(
                    index: 6,
                    type: "",
                    name: "培根鸡蛋堡",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hamburger2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 3 × 80 = 240, giving money 240, sum1 480, sum2 720, sum3 960.
            sum = tempo3 * 80;
            this.m_listFoods.Add(
                new Food(
                    index: 7,
                    type: "",
                    name: "芝士牛肉堡",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hamburger3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 4 × 80 = 320 closes the first group with money 320, sum1 640, sum2 960, sum3 1280;
            // this group used indices 5 to 8.
            sum = tempo4 * 80;
            this.m_listFoods.Add(
                new Food(
                    index: 8,
                    type: "",
                    name: "虾堡",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hamburger4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // The second group switches to multiplier 160, twice the first: tempo 5 gives sum 800,
            // and this opening entry has money 0, sum1 800, sum2 1600, sum3 2400.
            sum = tempo5 * 160;
            this.m_listFoods.Add(
                new Food(
                    index: 9,
                    type: "",
                    name: "纽约街头热狗",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hotdog1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 6 × 160 = 960: money 960, sum1 1920, sum2 2880, sum3 3840.
            sum = tempo6 * 160;
            this.m_listFoods.Add(
                new Food(
                    index: 10,
                    type: "",
                    name: "田园时蔬热狗",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hotdog2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 7 × 160 = 1120: money 1120, sum1 2240, sum2 3360, sum3 4480.
            sum = tempo7 * 160;
            this.m_listFoods.Add(
                new Food(
                    index: 11,
                    type: "",
                    name: "玉米面热狗",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hotdog3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 8 × 160 = 1280: money 1280, sum1 2560, sum2 3840, sum3 5120; this group used indices
            // 9 to 12.
            sum = tempo8 * 160;
            this.m_listFoods.Add(
                new Food(
                    index: 12,
                    type: "",
                    name: "芝加哥热狗",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/hotdog4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // The third group uses multiplier 320, four times the first group's 80. Tempo 9 gives
            // sum 2880, with money 0, sum1 2880, sum2 5760, sum3 8640. Its index 1 is the lowest
            // in the whole list, yet it sits at position 8.
            sum = tempo9 * 320;
            this.m_listFoods.Add(
                new Food(
                    index: 1,
                    type: "",
                    name: "香酥鸡肉卷",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/Chicken_roll1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish9"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 10 × 320 = 3200: money 3200, sum1 6400, sum2 9600, sum3 12800.
            sum = tempo10 * 320;
            this.m_listFoods.Add(
                new Food(
                    index: 2,
                    type: "",
                    name: "蔬菜鸡肉卷",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/Chicken_roll2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish10"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // Tempo appears here as the literal 11, both in this product and in the tempo argument
            // below, so the two must be edited together to keep tempo and amounts matched: 11 ×
            // 320 = 3520, money 3520, sum1 7040, sum2 10560, sum3 14080.
            sum = 11 * 320;
            this.m_listFoods.Add(
                new Food(
                    index: 3,
                    type: "",
                    name: "起司鸡肉卷",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/Chicken_roll3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish11"),
                    tempo: 11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // The same applies to the literal 12: 12 × 320 = 3840, money 3840, sum1 7680, sum2
            // 11520, sum3 15360. After this Add the list holds twelve entries, with tempo 1 to 12
            // and indices 1 to 12.
            sum = 12 * 320;
            this.m_listFoods.Add(
                new Food(
                    index: 4,
                    type: "",
                    name: "蛋皮鸡肉卷",
                    spriter: Resources.Load<Sprite>(path: "Images/City1/Env/Chicken_roll4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City1/UpFoods/dish12"),
                    tempo: 12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));
        }
        {
            // City 2's rates run from 13 to 24. The multipliers for the three groups are 640,
            // 1280 and 1600.
            double tempo1 = 13;
            // The tempo values rise by one per variable, which keeps each entry's tempo at its
            // list position plus one; tempo2 = 14 belongs to position 13.
            double tempo2 = 14;
            double tempo3 = 15;
            double tempo4 = 16;
            double tempo5 = 17;
            double tempo6 = 18;
            double tempo7 = 19;
            double tempo8 = 20;
            double tempo9 = 21;
            double tempo10 = 22;
            double tempo11 = 23;
            // Unlike the City1 block, this block declares tempo11 and tempo12, so all twelve
            // entries read tempo from a variable.
            double tempo12 = 24;

            // This is a new sum local, separate from the City1 block's sum because the braces
            // start a new scope.
            double sum;

            // 13 × 640 = 8320; as the group's opening entry it passes money 0, sum1 8320, sum2
            // 16640, sum3 24960.
            sum = tempo1 * 640;
            // Index 17 sits at position 12; this block's indices run 17 to 24 and then 13 to 16,
            // covering only its own range of twelve.
            this.m_listFoods.Add(
                new Food(
                    index: 17,
                    type: "",
                    name: "奶酪",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/cheese1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 14 × 640 = 8960: money 8960, sum1 17920, sum2 26880, sum3 35840.
            sum = tempo2 * 640;
            this.m_listFoods.Add(
                new Food(
                    index: 18,
                    type: "",
                    name: "奶酪慕斯",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/cheese2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 15 × 640 = 9600: money 9600, sum1 19200, sum2 28800, sum3 38400.
            sum = tempo3 * 640;
            this.m_listFoods.Add(
                new Food(
                    index: 19,
                    type: "",
                    name: "奶酪蛋糕",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/cheese3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 16 × 640 = 10240: money 10240, sum1 20480, sum2 30720, sum3 40960.
            sum = tempo4 * 640;
            this.m_listFoods.Add(
                new Food(
                    index: 20,
                    type: "",
                    name: "奶酪条",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/cheese4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // The second group opens at 17 × 1280 = 21760: money 0, sum1 21760, sum2 43520, sum3
            // 65280.
            sum = tempo5 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 21,
                    type: "",
                    name: "蔬菜三明治",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Sandwich1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 18 × 1280 = 23040: money 23040, sum1 46080, sum2 69120, sum3 92160.
            sum = tempo6 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 22,
                    type: "",
                    name: "鸡蛋三明治",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Sandwich2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 19 × 1280 = 24320: money 24320, sum1 48640, sum2 72960, sum3 97280.
            sum = tempo7 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 23,
                    type: "",
                    name: "牛肉三明治",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Sandwich3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 20 × 1280 = 25600: money 25600, sum1 51200, sum2 76800, sum3 102400.
            sum = tempo8 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 24,
                    type: "",
                    name: "沙拉三明治",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Sandwich4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // The third group opens at 21 × 1600 = 33600 with money 0, sum1 33600, sum2 67200,
            // sum3 100800; its index 13 sits at position 20.
            sum = tempo9 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 13,
                    type: "",
                    name: "培根秋葵",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Bacon1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish9"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 22 × 1600 = 35200: money 35200, sum1 70400, sum2 105600, sum3 140800.
            sum = tempo10 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 14,
                    type: "",
                    name: "烤培根",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Bacon2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish10"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 23 × 1600 = 36800: money 36800, sum1 73600, sum2 110400, sum3 147200.
            sum = tempo11 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 15,
                    type: "",
                    name: "培根金针菇",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Bacon3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish11"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 24 × 1600 = 38400: money 38400, sum1 76800, sum2 115200, sum3 153600; the list now
            // holds 24 entries.
            sum = tempo12 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 16,
                    type: "",
                    name: "培根串串",
                    spriter: Resources.Load<Sprite>(path: "Images/City2/Env/Bacon4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City2/UpFoods/dish12"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));
        }
        {
            double tempo1 = 25;        //第一个产能
            double tempo2 = 26;        //第二个产能
            double tempo3 = 27;        //第三个产能
            double tempo4 = 28;        //第四个产能
            // From tempo5 on there are no trailing notes, but the step of one continues up to
            // tempo12 = 36, which is list position 35 plus one.
            double tempo5 = 29;
            double tempo6 = 30;
            double tempo7 = 31;
            double tempo8 = 32;
            double tempo9 = 33;
            double tempo10 = 34;
            double tempo11 = 35;
            double tempo12 = 36;
            double sum;

            // The City3 block's groups use multipliers 960, 1920 and 2400. Here 25 × 960 = 24000,
            // and the opening entry passes money 0, sum1 24000, sum2 48000, sum3 72000.
            sum = tempo1 * 960;
            this.m_listFoods.Add(
                new Food(
                    index: 25,
                    type: "",
                    name: "玉米味水饺",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Dumplings1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 26 × 960 = 24960: money 24960, sum1 49920, sum2 74880, sum3 99840.
            sum = tempo2 * 960;
            this.m_listFoods.Add(
                new Food(
                    index: 26,
                    type: "",
                    name: "紫薯味水饺",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Dumplings2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 27 × 960 = 25920: money 25920, sum1 51840, sum2 77760, sum3 103680.
            sum = tempo3 * 960;
            this.m_listFoods.Add(
                new Food(
                    index: 27,
                    type: "",
                    name: "蔬菜味水饺",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Dumplings3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 28 × 960 = 26880: money 26880, sum1 53760, sum2 80640, sum3 107520.
            sum = tempo4 * 960;
            this.m_listFoods.Add(
                new Food(
                    index: 28,
                    type: "",
                    name: "原味水饺",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Dumplings4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 29 × 1920 = 55680 opens the second group: money 0, sum1 55680, sum2 111360, sum3
            // 167040. Here index is 33, the UpFoods sprite is dish9 and the position is 28, so
            // none of the three track each other.
            sum = tempo5 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 33,
                    type: "",
                    name: "方形粽子",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/zongzi1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish9"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 30 × 1920 = 57600: money 57600, sum1 115200, sum2 172800, sum3 230400.
            sum = tempo6 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 34,
                    type: "",
                    name: "红豆粽子",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/zongzi2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish10"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 31 × 1920 = 59520: money 59520, sum1 119040, sum2 178560, sum3 238080.
            sum = tempo7 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 35,
                    type: "",
                    name: "原味粽子",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/zongzi3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish11"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 32 × 1920 = 61440: money 61440, sum1 122880, sum2 184320, sum3 245760.
            sum = tempo8 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 36,
                    type: "",
                    name: "手握粽子",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/zongzi4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish12"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 33 × 2400 = 79200 opens the third group: money 0, sum1 79200, sum2 158400, sum3
            // 237600. The space inside the Env path is part of the resource name that
            // Resources.Load looks up.
            sum = tempo9 * 2400;
            this.m_listFoods.Add(
                new Food(
                    index: 29,
                    type: "",
                    name: "紫薯味汤圆",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Glutinous Rice Balls1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish5"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 34 × 2400 = 81600: money 81600, sum1 163200, sum2 244800, sum3 326400.
            sum = tempo10 * 2400;
            this.m_listFoods.Add(
                new Food(
                    index: 30,
                    type: "",
                    name: "原味汤圆",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Glutinous Rice Balls2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish6"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 35 × 2400 = 84000: money 84000, sum1 168000, sum2 252000, sum3 336000.
            sum = tempo11 * 2400;
            this.m_listFoods.Add(
                new Food(
                    index: 31,
                    type: "",
                    name: "草莓味汤圆",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Glutinous Rice Balls3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish7"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 36 × 2400 = 86400: money 86400, sum1 172800, sum2 259200, sum3 345600; the list now
            // holds 36 entries.
            sum = tempo12 * 2400;
            this.m_listFoods.Add(
                new Food(
                    index: 32,
                    type: "",
                    name: "芒果味汤圆",
                    spriter: Resources.Load<Sprite>(path: "Images/City3/Env/Glutinous Rice Balls4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City3/UpFoods/dish8"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
        {
            // The City4 block starts at tempo 37, the value for list position 36; its multipliers
            // are 1280, 2560 and 3200.
            double tempo1 = 37;       
            double tempo2 = 38;       
            double tempo3 = 39;       
            double tempo4 = 40;       
            double tempo5 = 41;       
            double tempo6 = 42;       
            double tempo7 = 43;       
            double tempo8 = 44;        
            double tempo9 = 45;        
            double tempo10 = 46;        
            double tempo11 = 47;       
            double tempo12 = 48;      
            double sum;

            // 37 × 1280 = 47360; the opening entry passes money 0, sum1 47360, sum2 94720, sum3
            // 142080.
            sum = tempo1 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 41,
                    type: "",
                    name: "柠檬马卡龙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/macaron1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 38 × 1280 = 48640: money 48640, sum1 97280, sum2 145920, sum3 194560.
            sum = tempo2 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 42,
                    type: "",
                    name: "蓝莓马卡龙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/macaron2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 39 × 1280 = 49920: money 49920, sum1 99840, sum2 149760, sum3 199680.
            sum = tempo3 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 43,
                    type: "",
                    name: "覆盆子马卡龙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/macaron3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 40 × 1280 = 51200: money 51200, sum1 102400, sum2 153600, sum3 204800.
            sum = tempo4 * 1280;
            this.m_listFoods.Add(
                new Food(
                    index: 44,
                    type: "",
                    name: "巧克力马卡龙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/macaron4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 41 × 2560 = 104960 opens the second group: money 0, sum1 104960, sum2 209920, sum3
            // 314880.
            sum = tempo5 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 45,
                    type: "",
                    name: "奶油泡芙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/puff1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 42 × 2560 = 107520: money 107520, sum1 215040, sum2 322560, sum3 430080.
            sum = tempo6 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 46,
                    type: "",
                    name: "抹茶泡芙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/puff2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 43 × 2560 = 110080: money 110080, sum1 220160, sum2 330240, sum3 440320.
            sum = tempo7 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 47,
                    type: "",
                    name: "车轮泡芙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/puff3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 44 × 2560 = 112640: money 112640, sum1 225280, sum2 337920, sum3 450560.
            sum = tempo8 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 48,
                    type: "",
                    name: "闪电泡芙",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/puff4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 45 × 3200 = 144000 opens the third group: money 0, sum1 144000, sum2 288000, sum3
            // 432000. Its index 37 sits at position 44.
            sum = tempo9 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 37,
                    type: "",
                    name: "奇异果奶油可丽饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/crepe1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish9"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 46 × 3200 = 147200: money 147200, sum1 294400, sum2 441600, sum3 588800.
            sum = tempo10 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 38,
                    type: "",
                    name: "草莓芒果可丽饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/crepe2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish10"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 47 × 3200 = 150400: money 150400, sum1 300800, sum2 451200, sum3 601600.
            sum = tempo11 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 39,
                    type: "",
                    name: "香蕉巧克力可丽饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/crepe3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish11"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 48 × 3200 = 153600: money 153600, sum1 307200, sum2 460800, sum3 614400; the list
            // now holds 48 entries.
            sum = tempo12 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 40,
                    type: "",
                    name: "缤纷水果可丽饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City4/Env/crepe4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City4/UpFoods/dish12"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
        {
            // The City5 block covers tempo 49 to 60, with group multipliers 1600, 3200 and 4000.
            double tempo1 = 49;       
            double tempo2 = 50;       
            double tempo3 = 51;       
            double tempo4 = 52;       
            double tempo5 = 53;       
            double tempo6 = 54;       
            double tempo7 = 55;       
            double tempo8 = 56;        
            double tempo9 = 57;        
            double tempo10 = 58;        
            double tempo11 = 59;       
            double tempo12 = 60;       

            double sum;

            // 49 × 1600 = 78400; the opening entry passes money 0, sum1 78400, sum2 156800, sum3
            // 235200, and its index 57 sits at position 48.
            sum = tempo1 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 57,
                    type: "",
                    name: "金枪鱼寿司",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sushi1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 50 × 1600 = 80000: money 80000, sum1 160000, sum2 240000, sum3 320000.
            sum = tempo2 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 58,
                    type: "",
                    name: "三文鱼寿司",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sushi2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 51 × 1600 = 81600: money 81600, sum1 163200, sum2 244800, sum3 326400.
            sum = tempo3 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 59,
                    type: "",
                    name: "鸡蛋寿司",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sushi3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 52 × 1600 = 83200: money 83200, sum1 166400, sum2 249600, sum3 332800.
            sum = tempo4 * 1600;
            this.m_listFoods.Add(
                new Food(
                    index: 60,
                    type: "",
                    name: "北极贝寿司",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sushi4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 53 × 3200 = 169600 opens the second group: money 0, sum1 169600, sum2 339200, sum3
            // 508800; its index is 49.
            sum = tempo5 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 49,
                    type: "",
                    name: "蟹棒饭团",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Rice and vegetable roll1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 54 × 3200 = 172800: money 172800, sum1 345600, sum2 518400, sum3 691200.
            sum = tempo6 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 50,
                    type: "",
                    name: "海苔饭团",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Rice and vegetable roll2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 55 × 3200 = 176000: money 176000, sum1 352000, sum2 528000, sum3 704000.
            sum = tempo7 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 51,
                    type: "",
                    name: "紫菜饭团",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Rice and vegetable roll3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 56 × 3200 = 179200: money 179200, sum1 358400, sum2 537600, sum3 716800.
            sum = tempo8 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 52,
                    type: "",
                    name: "肉松饭团",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Rice and vegetable roll4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 57 × 4000 = 228000 opens the third group: money 0, sum1 228000, sum2 456000, sum3
            // 684000.
            sum = tempo9 * 4000;
            this.m_listFoods.Add(
                new Food(
                    index: 53,
                    type: "",
                    name: "三文鱼刺身",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sashimi1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish9"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 58 × 4000 = 232000: money 232000, sum1 464000, sum2 696000, sum3 928000.
            sum = tempo10 * 4000;
            this.m_listFoods.Add(
                new Food(
                    index: 54,
                    type: "",
                    name: "生鱼刺身",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sashimi2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish10"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 59 × 4000 = 236000: money 236000, sum1 472000, sum2 708000, sum3 944000.
            sum = tempo11 * 4000;
            this.m_listFoods.Add(
                new Food(
                    index: 55,
                    type: "",
                    name: "金枪鱼刺身",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sashimi3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish11"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 60 × 4000 = 240000: money 240000, sum1 480000, sum2 720000, sum3 960000; the list
            // now holds 60 entries.
            sum = tempo12 * 4000;
            this.m_listFoods.Add(
                new Food(
                    index: 56,
                    type: "",
                    name: "北极贝刺身",
                    spriter: Resources.Load<Sprite>(path: "Images/City5/Env/Sashimi4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City5/UpFoods/dish12"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
        {
            // The City6 block covers tempo 61 to 72, with group multipliers 1920, 3840 and 4800.
            double tempo1 = 61;       
            double tempo2 = 62;       
            double tempo3 = 63;       
            double tempo4 = 64;       
            double tempo5 = 65;       
            double tempo6 = 66;       
            double tempo7 = 67;       
            double tempo8 = 68;        
            double tempo9 = 69;        
            double tempo10 = 70;        
            double tempo11 = 71;       
            double tempo12 = 72;     
            
            double sum;

            // 61 × 1920 = 117120; the opening entry passes money 0, sum1 117120, sum2 234240, sum3
            // 351360, and its index 69 sits at position 60.
            sum = tempo1 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 69,
                    type: "",
                    name: "烤肠煲仔饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/Soup rice1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 62 × 1920 = 119040: money 119040, sum1 238080, sum2 357120, sum3 476160.
            sum = tempo2 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 70,
                    type: "",
                    name: "腊肠煲仔饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/Soup rice2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 63 × 1920 = 120960: money 120960, sum1 241920, sum2 362880, sum3 483840.
            sum = tempo3 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 71,
                    type: "",
                    name: "鸡蛋煲仔饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/Soup rice3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 64 × 1920 = 122880: money 122880, sum1 245760, sum2 368640, sum3 491520.
            sum = tempo4 * 1920;
            this.m_listFoods.Add(
                new Food(
                    index: 72,
                    type: "",
                    name: "红烧肉煲仔饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/Soup rice4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 65 × 3840 = 249600 opens the second group: money 0, sum1 249600, sum2 499200, sum3
            // 748800.
            sum = tempo5 * 3840;
            this.m_listFoods.Add(
                new Food(
                    index: 65,
                    type: "",
                    name: "冰淇淋鸡蛋仔",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/eggs1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 66 × 3840 = 253440: money 253440, sum1 506880, sum2 760320, sum3 1013760.
            sum = tempo6 * 3840;
            this.m_listFoods.Add(
                new Food(
                    index: 66,
                    type: "",
                    name: "葡萄鸡蛋仔",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/eggs2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 67 × 3840 = 257280: money 257280, sum1 514560, sum2 771840, sum3 1029120.
            sum = tempo7 * 3840;
            this.m_listFoods.Add(
                new Food(
                    index: 67,
                    type: "",
                    name: "草莓鸡蛋仔",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/eggs3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 68 × 3840 = 261120: money 261120, sum1 522240, sum2 783360, sum3 1044480.
            sum = tempo8 * 3840;
            this.m_listFoods.Add(
                new Food(
                    index: 68,
                    type: "",
                    name: "抹茶鸡蛋仔",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/eggs4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 69 × 4800 = 331200 opens the third group: money 0, sum1 331200, sum2 662400, sum3
            // 993600; its index 61 is the lowest in this block.
            sum = tempo9 * 4800;
            this.m_listFoods.Add(
                new Food(
                    index: 61,
                    type: "",
                    name: "猪肉烧麦",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/dumpling1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish9"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 70 × 4800 = 336000: money 336000, sum1 672000, sum2 1008000, sum3 1344000.
            sum = tempo10 * 4800;
            this.m_listFoods.Add(
                new Food(
                    index: 62,
                    type: "",
                    name: "蔬菜烧麦",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/dumpling2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish10"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 71 × 4800 = 340800: money 340800, sum1 681600, sum2 1022400, sum3 1363200.
            sum = tempo11 * 4800;
            this.m_listFoods.Add(
                new Food(
                    index: 63,
                    type: "",
                    name: "蛋黄烧麦",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/dumpling3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish11"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 72 × 4800 = 345600: money 345600, sum1 691200, sum2 1036800, sum3 1382400; the list
            // now holds 72 entries.
            sum = tempo12 * 4800;
            this.m_listFoods.Add(
                new Food(
                    index: 64,
                    type: "",
                    name: "虾仁烧麦",
                    spriter: Resources.Load<Sprite>(path: "Images/City6/Env/dumpling4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City6/UpFoods/dish12"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
        {
            // The City7 block covers tempo 73 to 84, with group multipliers 2240, 4480 and 5600.
            double tempo1 = 73;       
            double tempo2 = 74;       
            double tempo3 = 75;       
            double tempo4 = 76;       
            double tempo5 = 77;       
            double tempo6 = 78;       
            double tempo7 = 79;       
            double tempo8 = 80;        
            double tempo9 = 81;        
            double tempo10 = 82;        
            double tempo11 = 83;       
            double tempo12 = 84;      
            
            double sum;

            // 73 × 2240 = 163520; the opening entry passes money 0, sum1 163520, sum2 327040, sum3
            // 490560. It loads UpFoods dish9, not dish1, so dish numbers here do not follow list
            // order.
            sum = tempo1 * 2240;
            this.m_listFoods.Add(
                new Food(
                    index: 77,
                    type: "",
                    name: "芝士香肠披萨",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Pizza1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish9"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 74 × 2240 = 165760: money 165760, sum1 331520, sum2 497280, sum3 663040.
            sum = tempo2 * 2240;
            this.m_listFoods.Add(
                new Food(
                    index: 78,
                    type: "",
                    name: "水果披萨",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Pizza2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish10"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 75 × 2240 = 168000: money 168000, sum1 336000, sum2 504000, sum3 672000.
            sum = tempo3 * 2240;
            this.m_listFoods.Add(
                new Food(
                    index: 79,
                    type: "",
                    name: "蔬菜披萨",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Pizza3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish11"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 76 × 2240 = 170240: money 170240, sum1 340480, sum2 510720, sum3 680960.
            sum = tempo4 * 2240;
            this.m_listFoods.Add(
                new Food(
                    index: 80,
                    type: "",
                    name: "海鲜披萨",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Pizza4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish12"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 77 × 4480 = 344960 opens the second group: money 0, sum1 344960, sum2 689920, sum3
            // 1034880.
            sum = tempo5 * 4480;
            this.m_listFoods.Add(
                new Food(
                    index: 81,
                    type: "",
                    name: "水果味提拉米苏",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Tiramisu1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 78 × 4480 = 349440: money 349440, sum1 698880, sum2 1048320, sum3 1397760.
            sum = tempo6 * 4480;
            this.m_listFoods.Add(
                new Food(
                    index: 82,
                    type: "",
                    name: "巧克力味提拉米苏",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Tiramisu2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 79 × 4480 = 353920: money 353920, sum1 707840, sum2 1061760, sum3 1415680.
            sum = tempo7 * 4480;
            this.m_listFoods.Add(
                new Food(
                    index: 83,
                    type: "",
                    name: "原味提拉米苏",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Tiramisu3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 80 × 4480 = 358400: money 358400, sum1 716800, sum2 1075200, sum3 1433600.
            sum = tempo8 * 4480;
            this.m_listFoods.Add(
                new Food(
                    index: 84,
                    type: "",
                    name: "抹茶味提拉米苏",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Tiramisu4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 81 × 5600 = 453600 opens the third group: money 0, sum1 453600, sum2 907200, sum3
            // 1360800; its index 73 sits at position 80.
            sum = tempo9 * 5600;
            this.m_listFoods.Add(
                new Food(
                    index: 73,
                    type: "",
                    name: "巧克力冰淇淋",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Ice cream1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish1"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 82 × 5600 = 459200: money 459200, sum1 918400, sum2 1377600, sum3 1836800.
            sum = tempo10 * 5600;
            this.m_listFoods.Add(
                new Food(
                    index: 74,
                    type: "",
                    name: "香草冰淇淋",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Ice cream2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish2"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 83 × 5600 = 464800: money 464800, sum1 929600, sum2 1394400, sum3 1859200.
            sum = tempo11 * 5600;
            this.m_listFoods.Add(
                new Food(
                    index: 75,
                    type: "",
                    name: "草莓冰淇淋",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Ice cream3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish3"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 84 × 5600 = 470400: money 470400, sum1 940800, sum2 1411200, sum3 1881600; the list
            // now holds 84 entries.
            sum = tempo12 * 5600;
            this.m_listFoods.Add(
                new Food(
                    index: 76,
                    type: "",
                    name: "提拉米苏冰淇淋",
                    spriter: Resources.Load<Sprite>(path: "Images/City7/Env/Ice cream4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City7/UpFoods/dish4"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
        {
            // The City8 block covers tempo 85 to 96, with group multipliers 2560, 5120 and 6400.
            double tempo1 = 85;       
            double tempo2 = 86;       
            double tempo3 = 87;       
            double tempo4 = 88;       
            double tempo5 = 89;       
            double tempo6 = 90;       
            double tempo7 = 91;       
            double tempo8 = 92;        
            double tempo9 = 93;        
            double tempo10 = 94;        
            double tempo11 = 95;       
            double tempo12 = 96;      
            double sum;

            // 85 × 2560 = 217600; the opening entry passes money 0, sum1 217600, sum2 435200, sum3
            // 652800, and its index 93 sits at position 84.
            sum = tempo1 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 93,
                    type: "",
                    name: "三文鱼",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/seafood1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 86 × 2560 = 220160: money 220160, sum1 440320, sum2 660480, sum3 880640.
            sum = tempo2 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 94,
                    type: "",
                    name: "扇贝",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/seafood2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 87 × 2560 = 222720: money 222720, sum1 445440, sum2 668160, sum3 890880.
            sum = tempo3 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 95,
                    type: "",
                    name: "虾",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/seafood3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 88 × 2560 = 225280: money 225280, sum1 450560, sum2 675840, sum3 901120.
            sum = tempo4 * 2560;
            this.m_listFoods.Add(
                new Food(
                    index: 96,
                    type: "",
                    name: "螃蟹",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/seafood4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 89 × 5120 = 455680 opens the second group: money 0, sum1 455680, sum2 911360, sum3
            // 1367040; its index is 85.
            sum = tempo5 * 5120;
            this.m_listFoods.Add(
                new Food(
                    index: 85,
                    type: "",
                    name: "番茄笑脸饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/pie face1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 90 × 5120 = 460800: money 460800, sum1 921600, sum2 1382400, sum3 1843200.
            sum = tempo6 * 5120;
            this.m_listFoods.Add(
                new Food(
                    index: 86,
                    type: "",
                    name: "水蜜桃笑脸饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/pie face2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 91 × 5120 = 465920: money 465920, sum1 931840, sum2 1397760, sum3 1863680.
            sum = tempo7 * 5120;
            this.m_listFoods.Add(
                new Food(
                    index: 87,
                    type: "",
                    name: "巧克力笑脸饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/pie face3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 92 × 5120 = 471040: money 471040, sum1 942080, sum2 1413120, sum3 1884160.
            sum = tempo8 * 5120;
            this.m_listFoods.Add(
                new Food(
                    index: 88,
                    type: "",
                    name: "奶油笑脸饼",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/pie face4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 93 × 6400 = 595200 opens the third group: money 0, sum1 595200, sum2 1190400, sum3
            // 1785600.
            sum = tempo9 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 89,
                    type: "",
                    name: "烤生蚝",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/Raw oysters1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish9"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 94 × 6400 = 601600: money 601600, sum1 1203200, sum2 1804800, sum3 2406400.
            sum = tempo10 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 90,
                    type: "",
                    name: "蒜蓉生蚝",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/Raw oysters2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish10"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 95 × 6400 = 608000: money 608000, sum1 1216000, sum2 1824000, sum3 2432000.
            sum = tempo11 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 91,
                    type: "",
                    name: "焗生蚝",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/Raw oysters3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish11"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 96 × 6400 = 614400: money 614400, sum1 1228800, sum2 1843200, sum3 2457600; the list
            // now holds 96 entries.
            sum = tempo12 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 92,
                    type: "",
                    name: "蒸生蚝",
                    spriter: Resources.Load<Sprite>(path: "Images/City8/Env/Raw oysters4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City8/UpFoods/dish12"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
        {
            // The City9 block covers tempo 97 to 108. In this block each index argument equals the
            // entry's tempo, so position lookup and index lookup agree here.
            double tempo1 = 97;        
            double tempo2 = 98;       
            double tempo3 = 99;      
            double tempo4 = 100;       
            double tempo5 = 101;       
            double tempo6 = 102;       
            double tempo7 = 103;      
            double tempo8 = 104;        
            double tempo9 = 105;        
            double tempo10 = 106;       
            double tempo11 = 107;      
            double tempo12 = 108;    
            double sum;

            // The first group uses multiplier 2880: 97 × 2880 = 279360, so the opening entry
            // passes money 0, sum1 279360, sum2 558720, sum3 838080.
            sum = tempo1 * 2880;
            this.m_listFoods.Add(
                new Food(
                    index: 97,
                    type: "",
                    name: "蔬菜石锅拌饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/bibimbap1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 98 × 2880 = 282240: money 282240, sum1 564480, sum2 846720, sum3 1128960.
            sum = tempo2 * 2880;
            this.m_listFoods.Add(
                new Food(
                    index: 98,
                    type: "",
                    name: "鸡蛋石锅拌饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/bibimbap2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 99 × 2880 = 285120: money 285120, sum1 570240, sum2 855360, sum3 1140480.
            sum = tempo3 * 2880;
            this.m_listFoods.Add(
                new Food(
                    index: 99,
                    type: "",
                    name: "奥尔良石锅拌饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/bibimbap3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 100 × 2880 = 288000: money 288000, sum1 576000, sum2 864000, sum3 1152000.
            sum = tempo4 * 2880;
            this.m_listFoods.Add(
                new Food(
                    index: 100,
                    type: "",
                    name: "咖喱石锅拌饭",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/bibimbap4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 101 × 5760 = 581760 opens the second group: money 0, sum1 581760, sum2 1163520, sum3
            // 1745280. It loads UpFoods dish9, so the sprites and the indices follow different
            // orders.
            sum = tempo5 * 5760;
            this.m_listFoods.Add(
                new Food(
                    index: 101,
                    type: "",
                    name: "辣炒年糕",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/Fried rice cakes1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish9"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 102 × 5760 = 587520: money 587520, sum1 1175040, sum2 1762560, sum3 2350080.
            sum = tempo6 * 5760;
            this.m_listFoods.Add(
                new Food(
                    index: 102,
                    type: "",
                    name: "芝士年糕",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/Fried rice cakes2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish10"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 103 × 5760 = 593280: money 593280, sum1 1186560, sum2 1779840, sum3 2373120.
            sum = tempo7 * 5760;
            this.m_listFoods.Add(
                new Food(
                    index: 103,
                    type: "",
                    name: "酱炒年糕",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/Fried rice cakes3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish11"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 104 × 5760 = 599040: money 599040, sum1 1198080, sum2 1797120, sum3 2396160.
            sum = tempo8 * 5760;
            this.m_listFoods.Add(
                new Food(
                    index: 104,
                    type: "",
                    name: "番茄年糕",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/Fried rice cakes4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish12"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 105 × 7200 = 756000 opens the third group: money 0, sum1 756000, sum2 1512000, sum3
            // 2268000.
            sum = tempo9 * 7200;
            this.m_listFoods.Add(
                new Food(
                    index: 105,
                    type: "",
                    name: "原味炸鸡",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/The Fried chicken1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish5"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            sum = tempo10 * 7200 * 2;
            this.m_listFoods.Add(
                new Food(
                    index: 106,
                    type: "",
                    name: "沙拉炸鸡",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/The Fried chicken2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish6"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            sum = tempo11 * 7200 * 3;
            this.m_listFoods.Add(
                new Food(
                    index: 107,
                    type: "",
                    name: "番茄炸鸡",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/The Fried chicken3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish7"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            sum = tempo12 * 7200 * 4;
            this.m_listFoods.Add(
                new Food(
                    index: 108,
                    type: "",
                    name: "孜然炸鸡",
                    spriter: Resources.Load<Sprite>(path: "Images/City9/Env/The Fried chicken4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City9/UpFoods/dish8"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
        {
            // The City10 block covers tempo 109 to 120, the last twelve list positions, with group
            // multipliers 3200, 6400 and 8000.
            double tempo1 = 109;     
            double tempo2 = 110;       
            double tempo3 = 111;       
            double tempo4 = 112;       
            double tempo5 = 113;       
            double tempo6 = 114;       
            double tempo7 = 115;       
            double tempo8 = 116;        
            double tempo9 = 117;        
            double tempo10 = 118;        
            double tempo11 = 119;       
            double tempo12 = 120;      

            double sum;

            // 109 × 3200 = 348800; the opening entry passes money 0, sum1 348800, sum2 697600,
            // sum3 1046400.
            sum = tempo1 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 109,
                    type: "",
                    name: "猪扒",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/barbecue1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish1"),
                    tempo: tempo1,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 110 × 3200 = 352000: money 352000, sum1 704000, sum2 1056000, sum3 1408000.
            sum = tempo2 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 110,
                    type: "",
                    name: "牛排",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/barbecue2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish2"),
                    tempo: tempo2,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 111 × 3200 = 355200: money 355200, sum1 710400, sum2 1065600, sum3 1420800.
            sum = tempo3 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 111,
                    type: "",
                    name: "羊排",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/barbecue3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish3"),
                    tempo: tempo3,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 112 × 3200 = 358400: money 358400, sum1 716800, sum2 1075200, sum3 1433600.
            sum = tempo4 * 3200;
            this.m_listFoods.Add(
                new Food(
                    index: 112,
                    type: "",
                    name: "猪排",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/barbecue4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish4"),
                    tempo: tempo4,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 113 × 6400 = 723200 opens the second group: money 0, sum1 723200, sum2 1446400, sum3
            // 2169600. Its index 117 sits at position 112.
            sum = tempo5 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 117,
                    type: "",
                    name: "草莓木薯",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/cassava1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish5"),
                    tempo: tempo5,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 114 × 6400 = 729600: money 729600, sum1 1459200, sum2 2188800, sum3 2918400.
            sum = tempo6 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 118,
                    type: "",
                    name: "奶油木薯",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/cassava2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish6"),
                    tempo: tempo6,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 115 × 6400 = 736000: money 736000, sum1 1472000, sum2 2208000, sum3 2944000.
            sum = tempo7 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 119,
                    type: "",
                    name: "巧克力木薯",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/cassava3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish7"),
                    tempo: tempo7,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 116 × 6400 = 742400: money 742400, sum1 1484800, sum2 2227200, sum3 2969600.
            sum = tempo8 * 6400;
            this.m_listFoods.Add(
                new Food(
                    index: 120,
                    type: "",
                    name: "香蕉木薯",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/cassava4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish8"),
                    tempo: tempo8,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 117 × 8000 = 936000 opens the third group: money 0, sum1 936000, sum2 1872000, sum3
            // 2808000. Its index 113 sits at position 116.
            sum = tempo9 * 8000;
            this.m_listFoods.Add(
                new Food(
                    index: 113,
                    type: "",
                    name: "原味面包",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/bread1"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish9"),
                    tempo: tempo9,
                    money: 0,
                    sum1: sum,
                    sum2: sum * 2,
                    sum3: sum * 3));

            // 118 × 8000 = 944000: money 944000, sum1 1888000, sum2 2832000, sum3 3776000.
            sum = tempo10 * 8000;
            this.m_listFoods.Add(
                new Food(
                    index: 114,
                    type: "",
                    name: "牛角包",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/bread2"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish10"),
                    tempo: tempo10,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 119 × 8000 = 952000: money 952000, sum1 1904000, sum2 2856000, sum3 3808000.
            sum = tempo11 * 8000;
            this.m_listFoods.Add(
                new Food(
                    index: 115,
                    type: "",
                    name: "面包片",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/bread3"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish11"),
                    tempo: tempo11,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

            // 120 × 8000 = 960000: money 960000, sum1 1920000, sum2 2880000, sum3 3840000. This
            // last Add leaves 120 entries, with tempo 120 at position 119. All of these whole
            // numbers are far below 2^53, so the double products are exact.
            sum = tempo12 * 8000;
            this.m_listFoods.Add(
                new Food(
                    index: 116,
                    type: "",
                    name: "巧克力面包",
                    spriter: Resources.Load<Sprite>(path: "Images/City10/Env/bread4"),
                    upperSpriter: Resources.Load<Sprite>(path: "Images/City10/UpFoods/dish12"),
                    tempo: tempo12,
                    money: sum,
                    sum1: sum * 2,
                    sum2: sum * 3,
                    sum3: sum * 4));

        }
    }
}
