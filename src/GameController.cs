/*
 * Chooses the level from the stored index. On changeLevel it stores the next index, wrapping to 0,
 * then has the target, player and hurdle managers clear their objects and build them for the new
 * level. Those managers' Instance fields must be set before changeLevel is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
    public static GameController Instance;
    public static List<Level> levels = new List<Level>()
    {
        new Level { hurdel = new Hurdel { type = "Bar", size = 3, angel = 90 }, target = new Target { type = "Ball", size = 5 }, player = new Player { type = "Gun" } },
        new Level { hurdel = new Hurdel { type = "Bar", size = 4, angel = 60 }, target = new Target { type = "Ball", size = 8 }, player = new Player { type = "Gun" } }
    };
    public static int playCount;
    public Level level;

    private void Awake()
    {
        Instance = this;
        int currentLevel = PlayerPrefs.GetInt(C.CURRENT_LEVEL);
        // An index past the list leaves level null, and PlayerManager and TargetManger then build
        // nothing at Start.
        if (currentLevel < levels.Count)
        {
            level = levels[currentLevel];
        }
    }

    public void changeLevel()
    {
        int currentLevel = PlayerPrefs.GetInt(C.CURRENT_LEVEL) + 1;
        // Example: stored 5 becomes 6, which is past the last index 1, so it wraps to 0.
        if (currentLevel >= levels.Count)
        {
            currentLevel = 0;
        }
        PlayerPrefs.SetInt(C.CURRENT_LEVEL, currentLevel);
        level = levels[currentLevel];
        TargetManger.Instance.clearPool();
        PlayerManager.Instance.PlayerDestory();
        HurdelManager.Instance.clearHurdelPool();
        TargetManger.Instance.setPool(level.target);
        PlayerManager.Instance.setPlayerGun(level.player);
        HurdelManager.Instance.setHurdelPool(level.hurdel);
    }
}
