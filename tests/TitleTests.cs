/*
 * Tests the title scene, level selection and the saved progress, starting each test from a given
 * PlayerPrefs file and checking the stored values, the scene changes and the level set-up.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void Title_StoresFirstProgress_EndsItsTween_AndLeadsToTheLevels()
    {
        // An empty prefs file stores the first progress, 1 for both keys.
        Start();
        Assert.Equal(1, Pref("leveleinfo"));
        Assert.Equal(1, Pref("leveleinfo_1"));
        Assert.Contains("ad: banner at TOP", printed.ToString());

        Run("wait 3");
        Assert.True(Get<Animator>("text").enabled);
        Assert.Equal(-1.56f, Y("Button"), 3);
        Run("press rate", "press more");
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.gardenshop", printed.ToString());
        Assert.Contains("open https://play.google.com/store/apps/developer?id=examplestudio", printed.ToString());

        // The scene change waits 2 s: scene 0 is still loaded at 1.9 s and scene 1 at 2.0 s.
        Run("press Button", "wait 1.9");
        Assert.Equal(0, Application.loadedLevel);
        Run("wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Title_KeepsHigherProgress()
    {
        Start("leveleinfo=7", "leveleinfo_1=3");
        Assert.Equal(7, Pref("leveleinfo"));
        Assert.Equal(3, Pref("leveleinfo_1"));
    }

    [Fact]
    public void LevelSelection_OpensTheReachedLevels_AndStartsTheChosenOne()
    {
        Start("leveleinfo=3");
        Run("press Button", "wait 2.1");
        Assert.True(Get<Button>("Button_3").enabled);
        Assert.Equal(1f, Get<Image>("Button_3").color.a);
        // Levels beyond the stored progress are shown locked at half alpha; pressing one changes
        // neither the scene nor slctlevel.
        Assert.False(Get<Button>("Button_4").enabled);
        Assert.Equal(0.5f, Get<Image>("Button_4").color.a);

        Run("press Button_4", "wait 2.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, State.slctlevel);

        Run("press Button_3");
        Assert.Equal(3, Pref("level"));
        Assert.Equal(3, State.slctlevel);
        Run("wait 1.9");
        Assert.Equal(1, Application.loadedLevel);
        Run("wait 0.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(4, State.customers_in_level);
    }

    [Theory]
    [InlineData(1, 0, 3)]
    [InlineData(2, 7, 7)]
    [InlineData(6, 3, 4)]
    [InlineData(9, 3, 3)]
    [InlineData(12, 5, 6)]
    public void LevelSelection_SetsTimeAndUnlockedItemsByTheLevelsBand(int level, int stored, int unlocked)
    {
        // The time is level + 2 minutes, so level 6 gives 8. The item count is raised in some
        // bands and kept in others: level 6 lifts 3 to 4, while level 9 keeps 3.
        Start("leveleinfo=" + level, "noOfUnlockedItems=" + stored);
        Run("press Button", "wait 2.1", "press Button_" + level, "wait 2.1");
        Assert.Equal(level + 2, State.minuteCount);
        Assert.Equal(unlocked, Pref("noOfUnlockedItems"));
    }

    [Fact]
    public void LevelList_ZoomsTheButtonThatEntersPanelMain()
    {
        Start("leveleinfo=2");
        Run("press Button", "wait 2.1", "wait 0.1");
        Assert.Equal(1f, Find("Button_2").transform.localScale.x);

        // Dragging the list left zooms Button_2 to 2; releasing it back at 0 settles Button_1 as
        // the zoomed one.
        Run("down content", "to -2.5 0", "wait 0.1");
        Assert.Equal(2f, Find("Button_2").transform.localScale.x);
        Run("to 0 0", "up", "wait 1");
        Assert.Equal(1f, Find("Button_2").transform.localScale.x);
        Assert.Equal(2f, Find("Button_1").transform.localScale.x);
    }

    [Fact]
    public void SavedProgress_ALaterRunStartsWithWhatTheFirstStored()
    {
        Counter(1);
        Run("click save_time", "click extraTime_1");
        Assert.Equal(8, Pref("total_coins"));

        // The new game reads the same file, so the level and the 8 coins stored by the first run
        // are still there.
        Restart();
        Assert.Equal(1, Pref("level"));
        Run("press Button", "wait 2.1", "press Button_1", "wait 2.1", "wait 0.1");
        Assert.Equal("8", Get<Text>("coins_text").text);
    }
}
