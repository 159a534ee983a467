/*
 * Plays the counter scene through a round and checks each part of it. The parts are orders
 * appearing as the cart drives in, coming back from the plots with produce, keying prices on the
 * calculator, paying, handing items to the customer, the countdown with its bonuses and extra-time
 * window, and the buttons that leave or restart. Each test starts a level with Counter and may
 * overwrite GameManager fields on State directly. It then plays input and time as Run command
 * strings and checks scene objects, State, saved values read with Pref, and the console text in
 * printed. Return, Pay and Hand bundle the command sequences several tests repeat, while Orders
 * and OnCounter derive the names those sequences need.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CounterTests : Play
{
    /// <summary>
    /// Comes back from the plots with this item, as the basket leaves the flags.
    /// </summary>
    void Return(string item)
    {
        string[] parts = item.Split('_');
        // Builds the GameManager flag name: "vegetable_3" gives "veg_selected_3", while number 1
        // takes no suffix, so "fruit_1" gives "fruit_selected".
        string flag = (parts[0] == "vegetable" ? "veg" : parts[0]) + "_selected" + (parts[1] == "1" ? "" : "_" + parts[1]);
        // Type.GetField returns null for a name that is no public field, so an item whose flag
        // GameManager lacks fails here with a NullReferenceException before the scene loads.
        typeof(GameManager).GetField(flag).SetValue(State, true);
        State.move_back_to_counter = true;
        Load("counter_scene");
        Run("wait 0.2");
    }

    static string[] Orders
    {
        // Read afresh on each use, in slot order 1 to 3, so a test that needs the orders as dealt
        // at round start keeps its own copy of the array.
        get { return new[] { State.random_item_name, State.random_item_name_2, State.random_item_name_3 }; }
    }

    static string OnCounter(string item)
    {
        string[] parts = item.Split('_');
        // Maps an item to the object standing on the counter: number 1 keeps the bare kind, 2 to 6
        // add _b to _f, so "vegetable_6" gives "vegetable_f"; a number below 1 or above 6 throws
        // IndexOutOfRangeException.
        return parts[0] + new[] { "", "_b", "_c", "_d", "_e", "_f" }[int.Parse(parts[1]) - 1];
    }

    void Pay(params int[] prices)
    {
        // A single price is keyed and paid with no total; Pay(3, 5) presses btn_3, +, btn_5,
        // btn_total, then btn_cash, the same order the calculator tests use.
        Run("press btn_" + prices[0]);
        foreach (int price in prices.Skip(1))
        {
            Run("press +", "press btn_" + price, "press btn_total");
        }
        Run("press btn_cash");
    }

    void Hand(string item)
    {
        // Drops the item at the point whose x, -2.26, is where the round-start test finds the
        // cart, then waits the 2.1 seconds after which the serving test sees the customer counted.
        Run("down " + item, "to -2.26 -2.56", "up", "wait 2.1");
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(8, 2)]
    [InlineData(16, 3)]
    public void RoundStart_TheCharacterDrivesIn_WithOneTwoOrThreeDifferentOrders(int level, int orders)
    {
        Counter(level, "noOfUnlockedItems=6");
        Run("wait 0.5");
        string[] names = Orders;
        for (int order = 0; order < 3; order++)
        {
            // Slots past the order count must hold no sprite, so level 1 leaves sprite_2 and
            // sprite_3 empty.
            Assert.Equal(order < orders ? names[order] : null, Get<SpriteRenderer>("sprite_" + (order + 1)).sprite?.name);
        }
        // Distinct over the dealt names proves no two orders repeat an item.
        Assert.Equal(orders, names.Take(orders).Distinct().Count());
        Assert.Equal(-2.26f, X("cart"), 3);
        Assert.False(Get<Animator>("cart").isPlaying);
        // The customer total shows one more than the level, so level 8 shows 9.
        Assert.Equal((level + 1).ToString(), Get<Text>("total_customer").text);
        Assert.Equal("0", Get<Text>("deal_customers").text);

        // Straight after a second load, with no wait, the cart must already stand at -2.26.
        Load("counter_scene");
        Assert.Equal(-2.26f, X("cart"), 3);
    }

    [Fact]
    public void ToThePlots_ButtonLeavesForLandSelection()
    {
        Counter(1);
        State.timer_paused = true;
        Run("press Button");
        Assert.False(State.timer_paused);
        // The two waits bracket the scene change: 1.9 seconds after the press the level index is
        // still 2, and 0.1 second later it is 9.
        Run("wait 1.9");
        Assert.Equal(2, Application.loadedLevel);
        Run("wait 0.1");
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void ReturnWithProduce_OneOrder_TheItemWaitsWithItsPrice_AndTheCalculatorComes()
    {
        Counter(1);
        Return("fruit_1");
        Assert.True(Get<SpriteRenderer>("fruit").enabled);
        Assert.NotNull(Get<Drag>("fruit"));
        Assert.True(Get<BoxCollider>("fruit").isTrigger);
        Assert.Equal("fruit_1", State.item_name);
        // Return set fruit_selected; coming back must clear it again.
        Assert.False(State.fruit_selected);
        // price_index counts from 0 while the tag names count from 1, so index 2 looks for
        // price_3, which must be visible and parented to the fruit.
        GameObject packet = Find("price_" + (State.price_index + 1));
        Assert.True(packet.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("fruit", packet.transform.parent.name);

        Run("wait 4");
        Assert.Equal(0.2f, Find("belt").transform.localPosition.x, 3);
        Assert.Equal(3.51f, X("calculator"), 3);
    }

    [Theory]
    [InlineData("flower_3")]
    [InlineData("vegetable_3")]
    [InlineData("fruit_4")]
    [InlineData("flower_4")]
    [InlineData("vegetable_4")]
    [InlineData("fruit_5")]
    [InlineData("flower_5")]
    [InlineData("vegetable_5")]
    [InlineData("fruit_6")]
    [InlineData("flower_6")]
    public void ReturnWithProduce_TheTakenFlagIsCleared_SoTheNextHarvestComesBackAsItself(string item)
    {
        Counter(1);
        Return(item);
        Assert.Equal(item, State.item_name);
        // The second Return sets only veg_selected_6, so item_name reading vegetable_6 and its
        // counter object vegetable_f showing mean the first item's flag no longer decides the
        // result.
        Return("vegetable_6");
        Assert.Equal("vegetable_6", State.item_name);
        Assert.True(Get<SpriteRenderer>("vegetable_f").enabled);
    }

    [Fact]
    public void Order3_ANewThirdOrderIsNotServedByTheLastHarvest()
    {
        Counter(16, "noOfUnlockedItems=3");
        State.order_index = 0;
        State.order_index_2 = 1;
        State.order_record_3 = false;
        State.third_order_complete = false;
        State.dual_counter = 0;
        // item_name is the very item order_3 deals here, so a third order wrongly counted as
        // served by the last harvest would show as third_order_complete or a raised dual_counter.
        State.item_name = "vegetable_1";
        Get<counter_scene>("counter_scene").order_3();
        Assert.Equal("vegetable_1", State.random_item_name_3);
        Assert.Equal("vegetable_1", Get<SpriteRenderer>("sprite_3").sprite.name);
        Assert.False(State.third_order_complete);
        Assert.Equal(0, State.dual_counter);
    }

    [Theory]
    [InlineData(8, 2)]
    [InlineData(16, 3)]
    public void ReturnWithProduce_SeveralOrders_CountsMatches_ThenRebuildsTheEarlierItems(int level, int orders)
    {
        Counter(level, "noOfUnlockedItems=6");
        string[] names = Orders;
        // Each order but the last raises dual_counter by one and empties its sprite slot; for
        // three orders the counter reads 1, then 2, and drops to 0 once the third comes back.
        for (int order = 0; order < orders - 1; order++)
        {
            Return(names[order]);
            Assert.Equal(order + 1, State.dual_counter);
            Assert.Null(Get<SpriteRenderer>("sprite_" + (order + 1)).sprite);
        }
        Return(names[orders - 1]);
        Assert.Equal(0, State.dual_counter);
        // select_1 shows the first order's item and holds the _b price tag numbered from
        // price_index_2; with three orders, select_2 shows the second's with the _c tag from
        // price_index_3.
        Assert.Equal(names[0], Get<SpriteRenderer>("select_1").sprite.name);
        Assert.NotNull(Get<Drag>("select_1"));
        Assert.Equal("select_1", Find("price_" + (State.price_index_2 + 1) + "_b").transform.parent.name);
        if (orders == 3)
        {
            Assert.Equal(names[1], Get<SpriteRenderer>("select_2").sprite.name);
            Assert.Equal("select_2", Find("price_" + (State.price_index_3 + 1) + "_c").transform.parent.name);
        }
    }

    [Fact]
    public void Calculator_OneOrder_AWrongDigitShowsTheHint_TheRightOneLaysOutTheNotes()
    {
        Counter(1);
        // A price is its index plus one, as Pay(State.price_index + 1) uses elsewhere, so index 4
        // expects the digit 5 and btn_3 is wrong.
        State.price_index = 4;
        Run("press btn_3");
        Assert.True(Get<SpriteRenderer>("enter_correct").enabled);
        Assert.Null(Get<Text>("input_text").text);
        Assert.True(Get<Button>("btn_7").enabled);
        Assert.False(Get<Button>("btn_cash").enabled);

        Run("press btn_5", "wait 1");
        Assert.False(Get<SpriteRenderer>("enter_correct").enabled);
        Assert.Equal("5", Get<Text>("input_text").text);
        Assert.False(Get<Button>("btn_7").enabled);
        Assert.True(Get<Button>("btn_cash").enabled);
        Assert.Equal(-0.2f, Find("one_5").transform.localPosition.x, 3);
        Assert.Equal(9f, X("one_6"));
    }

    [Theory]
    [InlineData(5, true)]
    [InlineData(3, false)]
    public void Calculator_TwoOrders_AddsBothPrices(int second, bool right)
    {
        Counter(8, "noOfUnlockedItems=4");
        // Indices 2 and 4 mean prices 3 and 5, total 8: a second press of 5 gives 8 and opens
        // cash, while 3 gives 6, which shows the hint and leaves the input empty.
        State.price_index = 2;
        State.price_index_2 = 4;
        Run("press btn_3", "press +", "press btn_" + second);
        Assert.True(Get<Button>("btn_total").enabled);
        Run("press btn_total");
        Assert.Equal(right, Get<Button>("btn_cash").enabled);
        Assert.Equal(!right, Get<SpriteRenderer>("enter_correct").enabled);
        Assert.Equal(right ? "8" : null, Get<Text>("input_text").text);
    }

    [Fact]
    public void Calculator_ThreeOrders_ShowsThePartialTotal_ThenTakesTheThirdPrice()
    {
        Counter(16, "noOfUnlockedItems=6");
        State.price_index = 0;
        State.price_index_2 = 1;
        State.price_index_3 = 2;
        // Indices 0, 1 and 2 mean prices 1, 2 and 3; the first total shows the partial sum 3 and
        // keeps + on for the third price, and only the full 6 opens cash.
        Run("press btn_1", "press +", "press btn_2", "press btn_total");
        Assert.Equal("3", Get<Text>("input_text").text);
        Assert.True(Get<Button>("+").enabled);
        Assert.False(Get<Button>("btn_cash").enabled);

        Run("press +", "press btn_3", "press btn_total");
        Assert.Equal("6", Get<Text>("input_text").text);
        Assert.True(Get<Button>("btn_cash").enabled);
    }

    [Fact]
    public void Payment_TheNotesGoIntoTheBox_AndTheEarningsGrow()
    {
        Counter(1);
        State.price_index = 4;
        // Pay(5) matches price_index 4; both the saved total_dollar and dollar_earned read 5
        // afterwards.
        Pay(5);
        Assert.Equal(5, Pref("total_dollar"));
        Assert.Equal(5, State.dollar_earned);
        Assert.True(Get<BoxCollider>("cart").enabled);
        Assert.False(Get<Button>("btn_cash").enabled);
        Run("wait 1");
        // Compared as strings, since Vector3.ToString rounds each part to three decimals, which
        // absorbs float error in the note's resting position.
        Assert.Equal(new Vector3(2.41f, -1.34f, 0).ToString(), Find("one_5").transform.localPosition.ToString());
        Assert.True(Find("cash_box").activeSelf);

        Run("wait 2");
        // Find returns null for objects that are destroyed or not active in the hierarchy, so
        // these checks hold once the box and the note are gone or hidden.
        Assert.Null(Find("cash_box"));
        Assert.Null(Find("one_1"));
    }

    [Fact]
    public void Serving_TheOrderedItemServesTheCustomer_AndTheNextOneComes()
    {
        Counter(1);
        string order = State.random_item_name;
        Return(order);
        Pay(State.price_index + 1);
        // The order's counter object is held over the cart before letting go: matching shows and
        // the item is already parented to the cart.
        Run("down " + OnCounter(order), "to -2.26 -2.56");
        Assert.True(Get<SpriteRenderer>("matching").enabled);
        Assert.Equal("cart", Find(OnCounter(order)).transform.parent.name);
        Run("up", "wait 2.1");
        Assert.Equal(1, State.customers_served);
        Assert.Equal("1", Get<Text>("deal_customers").text);
        // printed holds the console text; no video ad line may appear after a customer who does
        // not end the level, in contrast to the next test.
        Assert.DoesNotContain("ad: video", printed.ToString());

        Run("wait 2");
        Assert.True(State.order_record);
        Assert.False(Get<SpriteRenderer>(OnCounter(order)).enabled);
        Assert.Equal("1", Get<Text>("deal_customers").text);
    }

    [Fact]
    public void Serving_TheFourthAndLastCustomerCompletesTheLevel()
    {
        Counter(3);
        // The completion panel reports 4 customers, so with 3 already served this serve is the
        // last one.
        State.customers_served = 3;
        string order = State.random_item_name;
        Return(order);
        Pay(State.price_index + 1);
        Hand(OnCounter(order));
        Run("wait 3");
        Assert.Contains("ad: video", printed.ToString());
        Assert.Equal(0, State.customers_served);
        Assert.Equal(15, Pref("total_coins"));
        Assert.Equal(4, Pref("leveleinfo"));
        Assert.Equal(3f, Find("LeveCompleted").transform.localPosition.y, 3);
        Assert.Equal("4", Get<Text>("total_customer_2").text);
        Assert.Equal("15", Get<Text>("total_coins_2").text);
        Assert.Equal(State.dollar_earned.ToString(), Get<Text>("earned_coins").text);
    }

    [Fact]
    public void Serving_AWrongItemIsRefused()
    {
        Counter(1);
        // Picks the first level-1 item that differs from the order, so the handed item cannot
        // match.
        string other = new[] { "flower_1", "fruit_1", "vegetable_1" }.First(item => item != State.random_item_name);
        Return(other);
        Pay(State.price_index + 1);
        Run("down " + OnCounter(other), "to -2.26 -2.56", "up");
        Assert.True(Get<SpriteRenderer>("not_matching").enabled);
        Run("wait 2.1");
        Assert.False(Get<SpriteRenderer>("not_matching").enabled);
        // After the refusal the calculator stands at 6.51, three units right of the 3.51 where it
        // rested after a return, and no customer is counted.
        Assert.Equal(6.51f, X("calculator"), 3);
        Assert.Equal(0, State.customers_served);
    }

    [Theory]
    [InlineData(8, 2)]
    [InlineData(16, 3)]
    public void Serving_SeveralOrders_TheLastItemServesTheLastCustomer_AndTheDollarsPaidStay(int level, int orders)
    {
        Counter(level, "noOfUnlockedItems=6");
        // With customers_served equal to the level, this group of orders is the level's last
        // customer, and deal_customers shows level plus one after the final hand.
        State.customers_served = level;
        string[] names = Orders.Take(orders).ToArray();
        foreach (string name in names)
        {
            Return(name);
        }
        int[] prices = new[] { State.price_index, State.price_index_2, State.price_index_3 }.Take(orders).Select(index => index + 1).ToArray();
        Pay(prices);
        // The last returned item stays on the counter under its own name, and the earlier ones
        // wait as select_1 and select_2; for three orders the hands go to OnCounter(names[2]),
        // then select_1, and select_2 completes the serve.
        string[] items = new[] { OnCounter(names[orders - 1]), "select_1", "select_2" }.Take(orders).ToArray();
        foreach (string item in items.Take(orders - 1))
        {
            Hand(item);
        }
        Assert.Equal(level, State.customers_served);
        Hand(items[orders - 1]);
        Assert.Equal((level + 1).ToString(), Get<Text>("deal_customers").text);
        Run("wait 3");
        Assert.Equal(3f, Find("LeveCompleted").transform.localPosition.y, 3);
        // The saved dollars equal the sum of all prices paid, so prices 1, 3 and 5 leave 9.
        Assert.Equal(prices.Sum(), Pref("total_dollar"));
    }

    [Fact]
    public void Timer_CountsDown_AndStandsStillWhileY()
    {
        Counter(1);
        State.minuteCount = 2;
        // From 2 minutes 30.5 seconds, one second of play shows 2m:29s; with timer_paused the text
        // stays the same for a further second.
        State.secondsCount = 30.5f;
        Run("wait 1");
        Assert.Equal("2m:29s", Get<Text>("timer").text);
        State.timer_paused = true;
        Run("wait 1");
        Assert.Equal("2m:29s", Get<Text>("timer").text);
    }

    [Theory]
    [InlineData("first_extra", "2m:15s")]
    [InlineData("second_extra", "2m:45s")]
    [InlineData("third_extra", "3m:45s")]
    public void Timer_AddsTheBonusOnce(string extra, string shown)
    {
        Counter(1);
        // The pause keeps the countdown out of the reading, so only the bonus moves 1m:45s:
        // first_extra adds 30 seconds, second_extra 60 and third_extra 120.
        State.timer_paused = true;
        State.minuteCount = 1;
        State.secondsCount = 45;
        typeof(GameManager).GetField(extra).SetValue(State, true);
        Run("wait 0.1");
        Assert.Equal(shown, Get<Text>("timer").text);
        // The flag is cleared after use, so the bonus is added once only.
        Assert.False((bool)typeof(GameManager).GetField(extra).GetValue(State));
    }

    [Fact]
    public void Timer_RunsOut_AndTheLevelFails()
    {
        Counter(1);
        State.minuteCount = 0;
        State.secondsCount = 1.5f;
        Run("wait 0.6");
        Assert.True(Get<timer>("timer").stopped);
        Run("wait 1");
        Assert.Equal(0f, Find("levelFailed").transform.localPosition.y, 3);
        Assert.Equal(0, State.minuteCount);
    }

    [Fact]
    public void ExtraTime_CostsCoins_AddsTheBonus_AndComesBack()
    {
        Counter(1);
        Run("click save_time", "wait 1");
        Assert.True(State.timer_paused);
        Assert.Equal(30f, Find("timSaveWindow").transform.localPosition.y, 3);
        float minutes = State.minuteCount;

        Run("click extraTime_2");
        // extraTime_2 takes 4 of the 10 starting coins the HUD test shows, leaving 6, resumes the
        // timer and disables its collider, which is enabled again two seconds later.
        Assert.Equal(6, Pref("total_coins"));
        Assert.False(State.timer_paused);
        Assert.False(Get<BoxCollider>("extraTime_2").enabled);
        Run("wait 1");
        Assert.Equal(minutes + 1, State.minuteCount);
        Assert.Equal(-6.25f, Y("timSaveWindow"), 3);
        Run("wait 1");
        Assert.True(Get<BoxCollider>("extraTime_2").enabled);
    }

    [Fact]
    public void ExtraTime_WithoutEnoughCoinsNothingChanges_AndNext2ClosesTheWindow()
    {
        // The key=value argument sets total_coins to 5, too few for extraTime_3, so the coins stay
        // 5 and the timer stays paused.
        Counter(1, "total_coins=5");
        Run("click save_time", "click extraTime_3", "wait 1");
        Assert.Contains("not enough coins", printed.ToString());
        Assert.Equal(5, Pref("total_coins"));
        Assert.True(State.timer_paused);
        Assert.Equal(30f, Find("timSaveWindow").transform.localPosition.y, 3);

        // next_2 closes the window but, unlike a purchase, does not resume the timer.
        Run("click next_2", "wait 1");
        Assert.Equal(-6.25f, Y("timSaveWindow"), 3);
        Assert.True(State.timer_paused);
    }

    [Fact]
    public void Home_LoadsTheTitle()
    {
        Counter(1);
        Run("click home", "wait 1.1");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Restart_ReplaysTheRoundAsAFailedOne()
    {
        Counter(2);
        State.customers_served = 1;
        State.dual_counter = 1;
        State.veg_selected_4 = true;
        Run("click restart", "wait 1.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(State.failed);
        Assert.Equal(4, State.minuteCount);
        Assert.Equal(3, State.customers_in_level);
        Assert.Equal(0, State.customers_served);
        Assert.Equal(0, State.dual_counter);
        Assert.False(State.veg_selected_4);
        // A range rather than an exact value, since the fresh countdown has run for part of the
        // wait after the reload.
        Assert.InRange(State.secondsCount, 58.5f, 59f);
        // Right after the restart the cart is still far left, below x -8, not yet at its stopping
        // point.
        Assert.True(X("cart") < -8);
    }

    [Fact]
    public void Next1_ShowsTheInterstitial_AndLoadsTheLevels()
    {
        Counter(1);
        Run("click next_1", "wait 1.1");
        Assert.Contains("ad: interstitial", printed.ToString());
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Hud_ShowsTheSavedCoinsAndDollars()
    {
        Counter(1);
        Assert.Equal("10", Get<Text>("coins_text").text);
        Assert.Equal("0", Get<Text>("dollar_text").text);
        PlayerPrefs.SetInt("total_coins", 42);
        PlayerPrefs.SetInt("total_dollar", 17);
        // SetInt writes the values at once, and within 0.1 second the HUD texts show them, so the
        // HUD reads the saved values again while the round runs.
        Run("wait 0.1");
        Assert.Equal("42", Get<Text>("coins_text").text);
        Assert.Equal("17", Get<Text>("dollar_text").text);
    }
}
