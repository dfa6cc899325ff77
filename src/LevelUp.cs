/*
 * Drives the level-cleared panel. On enable it shows the cleared level, the score including the
 * saved combo total, and the best score, then sets the combo total to zero. Its buttons either
 * advance to the next level with analytics and ads, or rebuild the current level's targets, player
 * and hurdles and reset the saved score when returning home.
 */
using UnityEngine;
using TMPro;
using UnityEngine.Advertisements;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelUp : MonoBehaviour
{
    public TextMeshProUGUI levelText;
    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI bestScore;
    int currentLevel;
    int clearedLevel;
    void OnEnable()
    {
        setLevelUpValues();
    }

    public void setLevelUpValues()
    {
        currentLevel = PlayerPrefs.GetInt(C.CURRENT_LEVEL);
        currentLevel = currentLevel + 1;
        // clearedLevel ends up equal to the stored level index.
        clearedLevel = currentLevel - 1;
        // getPlayerScore may raise the high score, so it must run before the best score is read
        // and before the combo total is set to zero below.
        scoreText.text = "" + getPlayerScore();
        bestScore.text = "BEST:" + PlayerPrefs.GetInt(C.PREFAB_PLAYER_HIGH_SCORE);
        levelText.text = "LEVEL " + (clearedLevel) + "\n"+ "CLEARED";
        PlayerPrefs.SetInt(C.PREFAB_PLAYER_COMBO_SCORE, 0);
    }

    public void nextLevelClick()
    {
        GameController.Instance.changeLevel();
        Utility.startFBEvent();
        Utility.LogAchievedLevelEvent(PlayerPrefs.GetInt(C.CURRENT_LEVEL));
        GameController.playCount++;
        AdsManager.Instance.showAds();
    }
    public void onRateButtonPressed()
    {
        Utility.onRateButtonPressed();
    }

    public void onHomeButton()
    {
        int currentlevel = PlayerPrefs.GetInt(C.CURRENT_LEVEL);

        // Wraps past the last level back to the first; with 10 levels, a stored 10 becomes 0.
        if (currentlevel >= GameController.levels.Count)
        {
            currentlevel = 0;
            PlayerPrefs.SetInt(C.CURRENT_LEVEL, currentlevel);
        }

        // Clearing fires the hurdle destroy event before the new hurdles exist, so only the old
        // ones remove themselves.
        TargetManger.Instance.clearPool();
        PlayerManager.Instance.PlayerDestory();
        HurdelManager.Instance.clearHurdelPool();
        Level level = GameController.levels[currentlevel];
        TargetManger.Instance.setPool(level.target);
        PlayerManager.Instance.setPlayerGun(level.player);
        HurdelManager.Instance.setHurdelPool(level.hurdel);
        GamePlay.instance.updateSlider(0);
        PlayerPrefs.SetInt(C.PREFAB_PLAYER_SCORE, 0);
        PlayerPrefs.SetInt(C.PREFAB_PLAYER_COMBO_SCORE, 0);
        MainScreen.isPlay = false;
    }

    public int getPlayerScore()
    {
        int score = PlayerPrefs.GetInt(C.PREFAB_PLAYER_SCORE);
        int comboScore = PlayerPrefs.GetInt(C.PREFAB_PLAYER_COMBO_SCORE);
        score = score + comboScore;
        int bestScore = PlayerPrefs.GetInt(C.PREFAB_PLAYER_HIGH_SCORE);
        if (score > bestScore)
        {
            PlayerPrefs.SetInt(C.PREFAB_PLAYER_HIGH_SCORE, score);
        }
        return score;
    }

}
