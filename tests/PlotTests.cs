/*
 * Tests the plot mini-game by driving a fresh game with text commands and then checking scene
 * objects, PlayerPrefs and GameManager fields. The helpers mirror the order of the stages: plot
 * choice, fertilizing, brushing, digging, sowing, filling, watering and harvest. Each helper only
 * works after the previous one has run, because the next tool arrives only when the stage before
 * it ends. Grow chains all of them from the counter and back, so the later tests reach deep stages
 * in a few lines while the stage tests check each step on its own.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlotTests : Play
{
    /// <summary>
    /// Indexed by slot 0 to 2, so a slot picks both the seed name and the grown item's name;
    /// Grow(4, 0) sows "flower_4_seed" and drags "flower".
    /// </summary>
    static readonly string[] kinds = { "flower", "fruit", "veg" };

    /// <summary>
    /// From the counter to plot land, with the slot of that kind chosen.
    /// </summary>
    void Plot(int land, int slot)
    {
        // Each land has three grow buttons, numbered land * 3 - 2 + slot: land 1 slot 1 gives
        // grow_here_2, and land 4 slot 0 gives grow_here_10.
        Run("press Button", "wait 2.1", "press land_" + land + "_btn", "wait 1.1", "press grow_here_" + (land * 3 - 2 + slot), "wait 2.1");
    }

    void FromTitle(int land, int slot)
    {
        // A stored leveleinfo_1 of 6 keeps later plots pressable, because land selection raises
        // this value but never lowers it.
        Counter(1, "leveleinfo_1=6");
        Plot(land, slot);
    }

    void Fertilize()
    {
        // The Fertilizing test shows that 115 hits on one piece fill the bar to about 0.981 and
        // end the stage; the final wait lets the brush arrive.
        Run("down packet_1", "wait 1", "hit fertilizer_particle \"fertilizer (0)\" 115", "up", "wait 2.1");
    }

    void Brush()
    {
        Run("down brush_tool");
        // Each sweep passes down over the pieces to y -1 and back up to 2.5; seventeen sweeps
        // drain the bar far enough to end the brushing stage.
        for (int sweep = 0; sweep < 17; sweep++)
        {
            Run("to 0 -1", "to 0 2.5");
        }
        Run("up", "wait 2.1");
    }

    void Dig()
    {
        // Strokes are spaced 2.1 s apart because the Digging test shows that a click only 1 s
        // after the previous one is not counted.
        for (int stroke = 0; stroke < 3; stroke++)
        {
            Run("click digging_tool", "wait 2.1");
        }
        // Extra wait for the chosen seed packet to slide in after the third stroke.
        Run("wait 2");
    }

    void Sow(string seed)
    {
        // The drop at y -1 lands on the hole; the 4 s wait covers the sowing particles and the
        // arrival of the filling tool.
        Run("down " + seed, "to 0 -1", "up", "wait 4");
    }

    void Fill()
    {
        // Three counted strokes cover the hole; the last wait lets the water bottle arrive.
        for (int stroke = 0; stroke < 3; stroke++)
        {
            Run("click filling_tool", "wait 1.8");
        }
        Run("wait 1");
    }

    void Water()
    {
        // 340 hits on plant_collider finish the watering, as the Watering test checks before it
        // releases the bottle.
        Run("down water_bottle", "wait 1", "hit water_particle plant_collider 340", "up", "wait 1.1");
    }

    void Grow(int land, int slot)
    {
        Plot(land, slot);
        Fertilize();
        Brush();
        Dig();
        Sow(kinds[slot] + "_" + land + "_seed");
        Fill();
        Water();
        // The point 0.54, -3.5 is the basket, whose x the Watering test expects at 0.54;
        // counter_btn then needs 1.1 s to reload the counter.
        Run("down " + kinds[slot], "to 0.54 -3.5", "up", "press counter_btn", "wait 1.1");
    }

    [Theory]
    [InlineData(5, 1, 2)]
    [InlineData(16, 1, 3)]
    [InlineData(48, 1, 6)]
    [InlineData(5, 4, 4)]
    public void LandSelection_RaisesThePlotUnlockAtItsLevels_AndOpensThatManyPlots(int level, int stored, int open)
    {
        // slctlevel is set directly instead of through level selection, and Load lets
        // land_selection run its start over two frames.
        Start("leveleinfo_1=" + stored);
        State.slctlevel = level;
        Load("land_selection");
        // The rows show the stored plot count raised to a level's band but never lowered: level 5
        // lifts 1 to 2, while a stored 4 stays 4.
        Assert.Equal(open, Pref("leveleinfo_1"));
        Assert.True(Get<Button>("land_" + open + "_btn").enabled);
        Assert.Equal(1f, Get<Image>("land_" + open + "_btn").color.a);
        // Only the button after the last open plot is checked as locked, and there is none past
        // land 6.
        if (open < 6)
        {
            Assert.False(Get<Button>("land_" + (open + 1) + "_btn").enabled);
        }
    }

    [Fact]
    public void LandSelection_AnOpenPlotLoads_AndTheListZooms()
    {
        Start("leveleinfo_1=2");
        Load("land_selection");
        Run("wait 0.1");
        // After a short wait the centred button is at full scale and its neighbour shrinks to 0.7.
        Assert.Equal(1f, Find("land_1_btn").transform.localScale.x);
        Assert.Equal(0.7f, Find("land_2_btn").transform.localScale.x, 3);
        Run("down content", "to -3 0", "wait 1");
        Assert.Equal(1f, Find("land_2_btn").transform.localScale.x);
        Assert.Equal(0.7f, Find("land_1_btn").transform.localScale.x, 3);
        Run("up");

        // land_3 is locked because only two plots are stored, so pressing it leaves scene 9
        // loaded.
        Run("press land_3_btn", "wait 1.1");
        Assert.Equal(9, Application.loadedLevel);
        // The choice is stored at once, while the scene change waits a full second: still 9 at 0.9
        // s and 4 at 1.0 s.
        Run("press land_2_btn");
        Assert.Equal(2, Pref("level2"));
        Assert.Equal(2, State.slctlevel2);
        Run("wait 0.9");
        Assert.Equal(9, Application.loadedLevel);
        Run("wait 0.1");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void PlotChoice_TheArrowsScroll_AndAGrowButtonPicksTheSlot()
    {
        Counter(1);
        Run("press Button", "wait 2.1", "press land_1_btn", "wait 1.1");
        // While the right arrow is held the background scrolls; once it is released, the position
        // stays where it stopped.
        Run("down right_btn", "wait 0.3");
        float scrolled = X("bg");
        Assert.True(scrolled < -2);
        Run("up", "wait 0.3");
        Assert.Equal(scrolled, X("bg"));

        // Choosing a slot resets the scroll, removes the arrows and grow buttons, and records
        // which button was pressed.
        Run("press grow_here_2");
        Assert.Equal(0f, X("bg"));
        Assert.Null(Find("right_btn"));
        Assert.Null(Find("left_btn"));
        Assert.Null(Find("grow_here_2"));
        Assert.Equal("grow_here_2", Get<plot_scene>("plot_scene").button_name);
        Run("wait 2");
        Assert.Equal(4f, X("packet_1"), 3);
        Assert.Equal(-4.5f, X("fill_bar"), 3);
    }

    [Fact]
    public void Fertilizing_HitsWidenThePiecesAndFillTheBar_TillThePacketLeavesAndTheBrushComes()
    {
        FromTitle(1, 0);
        Run("down packet_1", "wait 1");
        // Holding the packet tilts it to 45 degrees so it can pour.
        Assert.Equal(45f, Find("packet_1").transform.rotation.eulerAngles.z, 3);
        Run("hit fertilizer_particle \"fertilizer (7)\" 10", "wait 0.5");
        Assert.Equal(0.09f, Get<Image>("inner_bar").fillAmount, 3);
        Assert.Equal(2f, Find("fertilizer (7)").transform.localScale.x, 3);
        // Releasing the packet stops the particles and sends it back, so hits after the release
        // leave the bar at 0.09.
        Run("up");
        Assert.False(Get<ParticleSystem>("fertilizer_particle").isPlaying);
        Assert.Equal(4f, X("packet_1"), 3);
        Run("hit fertilizer_particle \"fertilizer (7)\" 10");
        Assert.Equal(0.09f, Get<Image>("inner_bar").fillAmount, 3);

        // The remaining hits finish the stage, removing the drag and making every one of the 146
        // pieces a trigger.
        Run("down packet_1", "hit fertilizer_particle \"fertilizer (0)\" 115");
        Assert.Equal(0.981f, Get<Image>("inner_bar").fillAmount, 3);
        Assert.True(State.particle_check);
        Assert.False(Get<ParticleSystem>("fertilizer_particle").isPlaying);
        Assert.Null(Get<Drag>("packet_1"));
        Assert.True(Enumerable.Range(0, 146).All(piece => Get<BoxCollider>("fertilizer (" + piece + ")").isTrigger));
        Run("up", "wait 2.1");
        Assert.Equal(6f, X("packet_1"), 3);
        Assert.Equal(0.95f, X("brush_tool"), 3);
    }

    [Fact]
    public void Brushing_FadesThePiecesAndDrainsTheBar_TillTheDiggingToolComes()
    {
        FromTitle(1, 0);
        Fertilize();
        Run("down brush_tool", "to 0 -1");
        Assert.Equal(0.91f, Get<SpriteRenderer>("fertilizer (100)").color.a, 3);
        // One pass over all 146 pieces drains 0.0004 of the bar for each piece.
        Assert.Equal(0.981f - 146 * 0.0004f, Get<Image>("inner_bar").fillAmount, 3);
        Assert.True(Get<ParticleSystem>("Steam").isPlaying);
        // Steam plays only while the brush is down among the pieces and stops once it is lifted to
        // y 2.5.
        Run("to 0 2.5");
        Assert.False(Get<ParticleSystem>("Steam").isPlaying);

        Brush();
        Assert.True(Get<Image>("inner_bar").fillAmount < 0.05f);
        Assert.Null(Get<Drag>("brush_tool"));
        Assert.Null(Get<on_trigger>("brush_tool"));
        Assert.Null(Find("fertilizers"));
        Assert.Equal(3.45f, X("brush_tool"), 3);
        Assert.Equal(-5.5f, X("fill_bar"), 3);
        Assert.Equal(0f, X("digging_tool"), 3);
    }

    [Fact]
    public void Digging_ThreeStrokesOpenTheHole_AndTheChosenSeedComes()
    {
        FromTitle(1, 1);
        Fertilize();
        Brush();
        // The second click comes only 1 s after the first and is ignored, so dig_count is 1 and
        // only mud_1 shows.
        Run("click digging_tool", "wait 1", "click digging_tool", "wait 1.1");
        Assert.Equal(1, State.dig_count);
        Assert.True(Get<SpriteRenderer>("mud_1").enabled);
        Assert.False(Get<SpriteRenderer>("mud_2").enabled);

        Run("click digging_tool", "wait 2.1", "click digging_tool", "wait 2.1");
        Assert.Equal(1f, Find("hole1").transform.localScale.x, 3);
        Assert.True(Get<SpriteRenderer>("stone1").enabled);
        Assert.True(Get<SpriteRenderer>("mud_3").enabled);
        // After three counted strokes the hole opens and dig_count is reset to 0.
        Assert.Equal(0, State.dig_count);
        // With slot 1 chosen, only the fruit seed packet arrives.
        Assert.Null(Find("flower_1_seed"));
        Run("wait 2");
        Assert.Equal(-9.58f, X("digging_tool"), 3);
        Assert.Equal(0.3f, X("fruit_1_seed"), 3);
    }

    [Fact]
    public void Sowing_TheSeedPacketOnTheHoleSows_AndTheFillingToolComes()
    {
        FromTitle(1, 0);
        Fertilize();
        Brush();
        Dig();
        Run("down flower_1_seed", "to 0 -1", "wait 0.6");
        Assert.True(Get<ParticleSystem>("seed_particle_1").isPlaying);
        // The hole's collider is removed once the seed is sown, so the packet cannot sow twice.
        Assert.Null(Get<BoxCollider>("hole"));
        Run("up", "wait 0.5");
        Assert.Equal(45f, Find("flower_1_seed").transform.rotation.eulerAngles.z, 3);
        Run("wait 3");
        Assert.False(Get<ParticleSystem>("seed_particle_1").isPlaying);
        Assert.Equal(3.6f, X("flower_1_seed"), 3);
        Assert.Equal(0.6f, X("filling_tool"), 3);
    }

    [Fact]
    public void Filling_ThreeStrokesCoverTheHole_AndTheWaterComes()
    {
        FromTitle(1, 0);
        Fertilize();
        Brush();
        Dig();
        Sow("flower_1_seed");
        Fill();
        Assert.True(new[] { "mud_1", "mud_2", "mud_3", "filling_tool" }.All(name => Find(name) == null));
        Assert.True(new[] { "mud_11", "mud_22", "mud_33" }.All(name => Get<SpriteRenderer>(name).enabled));
        Assert.Equal(0, State.fill_count);
        Assert.True(Get<BoxCollider>("plant_collider").enabled);
        Assert.Equal(-4f, X("water_bottle"), 3);
        Assert.Equal(-4.4f, X("fill_bar_1"), 3);
    }

    [Fact]
    public void Watering_GrowsTheChosenPlant_TillTheItemCanBeHarvested_AndTheParticlesKeepTheirRotation()
    {
        FromTitle(1, 2);
        Fertilize();
        Brush();
        Dig();
        Sow("veg_1_seed");
        Fill();
        Run("down water_bottle", "wait 1");
        Assert.Equal(-45f, Find("water_bottle").transform.rotation.eulerAngles.z, 3);
        // The water particle keeps a zero rotation while the bottle tilts to -45 degrees.
        Assert.Equal(0f, Find("water_particle").transform.rotation.eulerAngles.z, 3);
        Run("hit water_particle plant_collider 10");
        // Ten hits grow only the chosen plant, plant_3 for slot 2, from 0.1 to 0.13; the bar rises
        // by 0.003 per hit.
        Assert.Equal(0.13f, Find("plant_3").transform.localScale.x, 3);
        Assert.Equal(0.1f, Find("plant_1").transform.localScale.x, 3);
        Assert.Equal(0.03f, Get<Image>("inner_bar_1").fillAmount, 3);

        Run("hit water_particle plant_collider 340", "up", "wait 1.1");
        Assert.Null(Get<Drag>("water_bottle"));
        Assert.False(Get<BoxCollider>("plant_collider").enabled);
        Assert.Equal(-11f, X("water_bottle"), 3);
        Assert.Equal(0.54f, X("basket"), 3);
        Assert.True(Get<Animator>("veg").enabled);
        Assert.NotNull(Get<Drag>("veg"));
        Assert.Null(Get<Drag>("fruit"));
    }

    [Fact]
    public void Harvest_TheItemInTheBasketGoesBackToTheCounterWithItsPrice()
    {
        FromTitle(1, 1);
        Fertilize();
        Brush();
        Dig();
        Sow("fruit_1_seed");
        Fill();
        Water();
        Run("down fruit", "to 0.54 -3.5", "up");
        // Positions are compared as strings, so they only need to match at ToString's rounding.
        Assert.Equal(Find("basket1").transform.position.ToString(), Find("fruit").transform.position.ToString());
        Assert.True(State.fruit_selected);
        Assert.True(State.move_back_to_counter);

        Run("press counter_btn");
        Assert.True(State.timer_paused);
        Run("wait 1.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Get<SpriteRenderer>("fruit").enabled);
        Assert.Equal("fruit_1", State.item_name);
        // The price tag at price_index is parented under the harvested item.
        Assert.Equal("fruit", Find("price_" + (State.price_index + 1)).transform.parent.name);
    }

    [Fact]
    public void AnotherPlot_GrowsItsOwnItem()
    {
        Counter(1, "leveleinfo_1=6");
        Grow(4, 0);
        Assert.Equal("flower_4", State.item_name);
        Assert.True(Get<SpriteRenderer>("flower_d").enabled);
    }

    [Fact]
    public void Level1_PlaysFromTheTitleToLevelCompleted()
    {
        Counter(1, "leveleinfo_1=1");
        for (int customer = 0; customer < 2; customer++)
        {
            // The slot is picked to match the item the current customer asks for.
            int slot = new[] { "flower_1", "fruit_1", "vegetable_1" }.ToList().IndexOf(State.random_item_name);
            Grow(1, slot);
            // The price button at price_index is paid through btn_cash, and then the item is
            // dragged to the customer.
            Run("wait 2", "press btn_" + (State.price_index + 1), "press btn_cash", "wait 1");
            Run("down " + new[] { "flower", "fruit", "vegetable" }[slot], "to -2.26 -2.56", "up", "wait 4.1");
        }
        Run("wait 1");
        // After two customers the LevelCompleted panel slides in, level progress rises to 2, and
        // the stored coins reach 15.
        Assert.Equal(3f, Find("LeveCompleted").transform.localPosition.y, 3);
        Assert.Equal(2, Pref("leveleinfo"));
        Assert.Equal(15, Pref("total_coins"));
    }
}
