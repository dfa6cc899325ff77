// Does the engine's part: loads the scene, then plays each job and prints what the game computed.
using UnityEngine;
using static Scene;

var game = Load(0, 40);
game.updateScore(10);
game.updateScore(5);
Print($"Score {game.scoreTM.text}, stored level score best combo {Stored()}");
game.setSlider(100);
game.updateSlider(30);
Print($"Slider {game.levelUPSlider.value}/{game.levelUPSlider.maxValue}, level {game.currentLevel.text} to {game.nextLevel.text}");
// Texts are captured right after each release and the copies are counted again a second later, so
// the print shows both what appeared and whether it was removed.
foreach (int combo in new[] { 6, 3 })
{
    Release(combo, true);
    var texts = Copies("Combo").Select(o => o.GetComponent<TextMesh>().text + " at " + o.transform.position).ToList();
    Engine.Step(1);
    Print($"Combo {combo}: stored {Stored()}, texts [{string.Join(", ", texts)}], 1 s later {Copies("Combo").Count}");
}
game.toggleTapToShootTM(false);
bool hint = game.tapToShootTM.activeSelf;
game.toggleTapToShootTM(true);
Print($"Hint after false, true: {hint}, {game.tapToShootTM.activeSelf}");
var hurdles = Hurdles();
Engine.Step(2);
float angle = hurdles[0].transform.eulerAngles.y;
Engine.Step(2);
Print($"Hurdles (angle, speed) {string.Join(" ", hurdles.Select(h => (h.agnle, h.speed)))}; the first at {angle}, 2 s later {hurdles[0].transform.eulerAngles.y}");
HurdelManager.Instance.removeFromPool(hurdles[0].gameObject);
HurdelManager.Instance.clearHurdelPool();
// Destroy only schedules removal, so the count drops only after this step runs the pending ticks.
Engine.Step(1);
Print($"Hurdles cleared: {Hurdles().Count} left");
// Activating the screen runs its Awake and OnEnable at once, so its texts can be read without a
// step.
Screen.gameObject.SetActive(true);
Print($"{Screen.levelText.text}, {Screen.scoreText.text}, {Screen.bestScore.text}");
Screen.nextLevelClick();
Engine.Step(1);
Print($"Next: stored {Stored()}, plays {GameController.playCount}");
Screen.onRateButtonPressed();
PlayerPrefs.SetInt(C.CURRENT_LEVEL, 5);
Screen.onHomeButton();
Engine.Step(1);
Print($"Home from 5: stored {Stored()}, playing {MainScreen.isPlay}, hurdles targets guns {Counts()}");
HapticFeedback.Generate(UIFeedbackType.Success);

// Newlines in game texts become spaces so each print stays on one line.
static void Print(string line) => Console.WriteLine(line.Replace('\n', ' '));

public static class Scene
{
    public static LevelUp Screen;
    /// <summary>
    /// This order is both Load's argument order and Stored's output order: level, score, best,
    /// combo.
    /// </summary>
    static readonly string[] keys = { C.CURRENT_LEVEL, C.PREFAB_PLAYER_SCORE, C.PREFAB_PLAYER_HIGH_SCORE, C.PREFAB_PLAYER_COMBO_SCORE };

    public static GamePlay Load(params int[] stored)
    {
        // Missing arguments store 0: Load(0, 40) sets level 0, score 40, best 0 and combo 0.
        for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], stored.ElementAtOrDefault(i));
        // Kills every object still in Engine.Objects. Tweens on killed objects end at their next
        // tick.
        Engine.Reset();
        GamePlay.instance = null; // Unity sees the destroyed one as null
        foreach (var level in GameController.levels)
        {
            // Both levels name the same types, so the second pass overwrites the entries. The
            // hurdle prefab is inactive, so its copies start inactive.
            Prefab("Prefab/Hurdel/" + level.hurdel.type, false).AddComponent<HurdelMover>();
            Prefab("Prefab/Target/" + level.target.type, true);
            Prefab("Prefab/Player/" + level.player.type, true);
        }
        // Main stays inactive while parts and fields are set, so no Awake runs until it is
        // activated below, and GameController's Awake then runs first.
        var main = new GameObject(false);
        main.AddComponent<GameController>();
        main.AddComponent<HurdelManager>();
        main.AddComponent<TargetManger>();
        main.AddComponent<PlayerManager>();
        main.AddComponent<AdsManager>();
        var game = main.AddComponent<GamePlay>();
        (game.currentLevel, game.nextLevel, game.scoreTM, game.levelUPSlider) = (new(), new(), new(), new());
        (game.tapToShootTM, game.comboObject) = (new GameObject(), Prefab("Combo", true));
        game.comboObject.AddComponent<TextMesh>();
        Screen = new GameObject(false).AddComponent<LevelUp>();
        (Screen.levelText, Screen.scoreText, Screen.bestScore) = (new(), new(), new());
        main.SetActive(true);
        // The first step starts only the parts alive when it begins; copies made by those Starts
        // start in the second step.
        Engine.Step(0.02f);
        Engine.Step(0.02f);
        return game;
    }

    static GameObject Prefab(string path, bool active)
    {
        // Prefabs leave Engine.Objects so they get no Start or Update, and Copies, which matches
        // by the name that copies keep, counts only copies.
        var prefab = Resources.prefabs[path] = new GameObject(active) { name = path };
        Engine.Objects.Remove(prefab);
        return prefab;
    }

    public static List<GameObject> Copies(string name) => Engine.Objects.Where(o => o.name == name).ToList();

    public static List<HurdelMover> Hurdles() => Copies("Prefab/Hurdel/Bar").Select(o => o.GetComponent<HurdelMover>()).ToList();

    public static string Counts() => $"{Hurdles().Count} {Copies("Prefab/Target/Ball").Count} {Copies("Prefab/Player/Gun").Count}";

    public static string Stored() => string.Join(" ", keys.Select(key => PlayerPrefs.GetInt(key)));

    public static void Release(int combo, bool playing)
    {
        (GamePlay.comboScore, MainScreen.isPlay) = (combo, playing);
        // Only the first step's Updates see the release, because each step clears it. The second
        // step starts copies made meanwhile and advances tweens.
        Input.ReleaseMouseButton(0);
        Engine.Step(0.1f);
        Engine.Step(0.1f);
    }
}
