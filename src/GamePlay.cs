/*
 * Tracks the in-play score and combo count for the game screen and mirrors them into PlayerPrefs
 * and the UI. OnEnable loads the saved score as a base and sets the on-screen score to zero.
 * updateScore then adds points to the shown value, moves the level slider, and saves the base plus
 * the shown score, raising the high score when it is beaten. The static comboScore is settled on
 * each mouse release: a combo of five or more during play is added to the saved combo total and
 * shown as floating text.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DG.Tweening;
using Facebook.Unity;

public class GamePlay : MonoBehaviour
{
    public static GamePlay instance = null;
    public TextMeshProUGUI currentLevel;
    public TextMeshProUGUI nextLevel;
    public TextMeshProUGUI scoreTM;
    public GameObject tapToShootTM;
    public Slider levelUPSlider;
    public int preScore;
    /// <summary>
    /// Static, so it is shared by all instances; Update resets it to zero on every left mouse
    /// release, whatever its value.
    /// </summary>
    public static int comboScore;
    public GameObject comboObject;
    private void Awake()
    {
        //check if instance already exists
        if (instance == null)
        {
            //if not, set instance to this
            instance = this;
        }
    }
    // Update is called once per frame
    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (comboScore >= 5)
            {
                if (MainScreen.isPlay)
                {
                    int preComboScore = PlayerPrefs.GetInt(C.PREFAB_PLAYER_COMBO_SCORE);
                    ShowFloatingText("COMBO!!!\n" + comboScore + "X");
                    preComboScore = preComboScore + comboScore;
                    PlayerPrefs.SetInt(C.PREFAB_PLAYER_COMBO_SCORE, preComboScore);
                    comboScore = 0;                   
                }
                else
                {
                    comboScore = 0;
                }
               
            }
            comboScore = 0;

        }
    }
    private void OnEnable()
    {
        preScore = PlayerPrefs.GetInt(C.PREFAB_PLAYER_SCORE, 0);
        scoreTM.text = "0";
        currentLevel.text = "" + PlayerPrefs.GetInt(C.CURRENT_LEVEL);
    }

    public void OnDisable()
    {
        preScore = 0;
        comboScore = 0;
    }
    /// <summary>
    /// The shown text holds this session's score, so scoreTM must contain a whole number. Example:
    /// preScore 40, shown "10", count 5 gives shown 15 and saved score 55.
    /// </summary>
    public void updateScore(int count)
    {
        int score = int.Parse(scoreTM.text);
        score = count + score;
        updateSlider(score);
        scoreTM.text = "" + score;
        score = preScore + score;
        PlayerPrefs.SetInt(C.PREFAB_PLAYER_SCORE, score);
        int bestScore = PlayerPrefs.GetInt(C.PREFAB_PLAYER_HIGH_SCORE);
        if (score > bestScore)
        {
            PlayerPrefs.SetInt(C.PREFAB_PLAYER_HIGH_SCORE, score);
        }
    }

    public void setSlider(int maxValue)
    {
        levelUPSlider.maxValue = maxValue;
        currentLevel.text = "" + PlayerPrefs.GetInt(C.CURRENT_LEVEL);
        int nextlevel = PlayerPrefs.GetInt(C.CURRENT_LEVEL, 0);
        nextlevel = nextlevel + 1;
        nextLevel.text = "" + nextlevel;
    }

    public void updateSlider(int levelScore)
    {
        levelUPSlider.value = levelScore;
        currentLevel.text = "" + PlayerPrefs.GetInt(C.CURRENT_LEVEL);
        int nextlevel = PlayerPrefs.GetInt(C.CURRENT_LEVEL, 0);
        nextlevel = nextlevel + 1;
        nextLevel.text = "" + nextlevel;
    }

    void ShowFloatingText(string s)
    {
        GameObject comboText = Instantiate(comboObject);
        // The floating text tweens to (0, 8, 0) in 0.08 seconds and is destroyed one second later;
        // the comboObject prefab must carry a TextMesh component.
        comboText.transform.DOMove(new Vector3(0, 8, 0), 0.08f);
        comboText.GetComponent<TextMesh>().text = s;
        Destroy(comboText, 1);
    }
    public void toggleTapToShootTM(bool shouldHide)
    {
        // Passing true shows the prompt and false hides it.
        tapToShootTM.SetActive(shouldHide);
    }
}
