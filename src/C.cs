/// <summary>
/// PlayerPrefs keys for the current level, score, best score and combo.
/// </summary>
public class C
{
    public const string CURRENT_LEVEL = "level";
    public const string PREFAB_PLAYER_SCORE = "score";
    public const string PREFAB_PLAYER_HIGH_SCORE = "best";
    public const string PREFAB_PLAYER_COMBO_SCORE = "combo";
}
