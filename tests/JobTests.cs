/*
 * Checks game results through Scene's helpers. Scene tests begin with Load, which resets the
 * engine and writes the four stored values, then call the game and step the engine before
 * asserting. Console output goes to a writer per test, so lines printed by the stubs, such as
 * OpenURL or Advertisement.Show, can be searched.
 */
using UnityEngine;
using Xunit;
using static Scene;

// One class, as the tests share static state.
public class JobTests
{
    readonly StringWriter output = new();

    public JobTests() => Console.SetOut(output);

    [Fact]
    public void Score()
    {
        var game = Load(0, 40, 60);
        game.updateScore(10);
        // Expected: score 40 plus 10 gives 50 while best 60 holds. Adding 15 gives 65, which
        // passes 60 and becomes the best.
        Assert.Equal(("10", "0 50 60 0"), (game.scoreTM.text, Stored()));
        game.updateScore(15);
        Assert.Equal("0 65 65 0", Stored());
    }

    [Fact]
    public void LevelBar()
    {
        var game = Load(1);
        game.setSlider(100);
        game.updateSlider(30);
        Assert.Equal((100f, 30f, "1", "2"), (game.levelUPSlider.maxValue, game.levelUPSlider.value, game.currentLevel.text, game.nextLevel.text));
    }

    [Fact]
    public void Combo()
    {
        Load();
        foreach (var (combo, playing) in new[] { (4, true), (6, false), (6, true) })
        {
            Release(combo, playing);
            // The combo score is expected back at 0 after every release, whether or not a text
            // appears.
            Assert.Equal(0, GamePlay.comboScore);
        }
        var text = Assert.Single(Copies("Combo"));
        // Only the (6, true) release is expected to leave a text and store combo 6.
        Assert.Equal(("0 0 0 6", "COMBO!!!\n6X", 8f), (Stored(), text.GetComponent<TextMesh>().text, text.transform.position.y));
        Engine.Step(1);
        Assert.Empty(Copies("Combo"));
    }

    [Fact]
    public void Hint()
    {
        Load().toggleTapToShootTM(false);
        Assert.False(GamePlay.instance.tapToShootTM.activeSelf);
    }

    [Fact]
    public void HurdlesSwing()
    {
        Load();
        Assert.Equal("(90, 5) (-270, 10) (130, 5)", string.Join(" ", Hurdles().Select(h => (h.agnle, h.speed))));
        Engine.Step(6.25f);
        Assert.Equal(67.5, Hurdles()[0].transform.eulerAngles.y, 2);
    }

    [Fact]
    public void HurdlesCleared()
    {
        Load();
        // A null level is expected to add no hurdles, and the step lets any scheduled destroys
        // run.
        HurdelManager.Instance.setHurdelPool(null);
        HurdelManager.Instance.clearHurdelPool();
        Engine.Step(1);
        Assert.Empty(Hurdles());
    }

    [Fact]
    public void LevelCleared()
    {
        Load(0, 120, 0, 15);
        Screen.gameObject.SetActive(true);
        // 135 is score 120 plus combo 15. It is expected as the new best, while the stored score
        // stays 120 and the combo returns to 0.
        Assert.Equal(("LEVEL 0\nCLEARED", "135", "BEST:135", "0 120 135 0"), (Screen.levelText.text, Screen.scoreText.text, Screen.bestScore.text, Stored()));
    }

    [Fact]
    public void Next()
    {
        Load();
        int plays = GameController.playCount;
        Screen.nextLevelClick();
        Engine.Step(1);
        // "4 8 1" matches level 1: hurdle size 4, target size 8 and one gun.
        Assert.Equal(("1 0 0 0", plays + 1, "4 8 1"), (Stored(), GameController.playCount, Counts()));
        Assert.Contains("AchievedLevel [Level, 1]\nAdvertisement.Show", output.ToString());
        Screen.nextLevelClick();
        Assert.Equal("0 0 0 0", Stored());
    }

    [Fact]
    public void Rate()
    {
        Load();
        Screen.onRateButtonPressed();
        Assert.Contains("OpenURL market://details?id=" + Application.identifier, output.ToString());
    }

    [Fact]
    public void Home()
    {
        var game = Load(0, 0, 0, 7);
        game.updateScore(30);
        MainScreen.isPlay = true;
        PlayerPrefs.SetInt(C.CURRENT_LEVEL, 5);
        Screen.onHomeButton();
        Engine.Step(1);
        // Level 5 is past both levels, and "3 5 1" matches level 0's sizes. Score 30 is expected
        // to be kept only as the best.
        Assert.Equal(("0 0 30 0", 0f, false, "3 5 1"), (Stored(), game.levelUPSlider.value, MainScreen.isPlay, Counts()));
    }

    [Fact]
    public void Haptics()
    {
        HapticFeedback.Generate(UIFeedbackType.Success);
        Assert.Contains("Vibrate", output.ToString());
    }
}
