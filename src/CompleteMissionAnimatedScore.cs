/*
 * Computes the mission-complete reward as the level's fixed reward plus the saved body-shot and
 * headshot scores, and credits it to the saved coins at once. It also fills two labels with twice
 * that amount. The rows are then revealed through a chain of Invoke calls, each step scheduling
 * the next: mission row at Start, kills at 0.75 s, headshots at 1.25 s, total at 1.75 s and
 * buttons at 2.5 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompleteMissionAnimatedScore : MonoBehaviour
{
    // the static instance of this script
    public static CompleteMissionAnimatedScore instance;
    public Text MissionRewardText;
    public Text EnemiesKilledReward;
    public Text HeadshotText;
    public Text TotalText;

    public int Reward1;
    public int Reward2;
    public int Reward3;
    public int Reward4;
    public int TotalReward; //Sum of all rewards

    public int[] LevelRewards; // Holds the levelwise rewards of completing mission

    public EnemyCounter CounterScr; // Store the reference to the Script holding enemy count

    public GameObject MissionCompleteText;
    public GameObject double_reward_text1;
    public GameObject double_reward_text2;
    public GameObject double_you_coin_btn;
    public GameObject AccomplishedText;
    public Button NextButton;
    public Button RestartButton;
    public GameObject Glow;
    public int doubled_reward_counter;

    public int body_reward;

    void Start()
    {
        instance = this;
        // The saved level index must be within LevelRewards. Example: LevelRewards[2] = 100, body
        // score 40 and head score 60 give TotalReward 200 and a doubled label of 400.
        Reward1 = LevelRewards[PlayerPrefs.GetInt("level_num")];
        Reward2 = PlayerPrefs.GetInt("body_shot_score");
        Reward3 = PlayerPrefs.GetInt("head_shot_score");
        TotalReward = Reward1 + Reward2 + Reward3;
        MissionRewardText.text = Reward1.ToString();
        EnemiesKilledReward.text = Reward2.ToString();
        HeadshotText.text = Reward3.ToString();
        TotalText.text = TotalReward.ToString();
        // Coins are credited here in Start, before any row is shown, so every start of this script
        // adds the total again.
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + TotalReward);
        doubled_reward_counter = TotalReward * 2;
        double_reward_text1.GetComponent<Text>().text = doubled_reward_counter.ToString();
        double_reward_text2.GetComponent<Text>().text = doubled_reward_counter.ToString();
        MissionRewardText.gameObject.transform.parent.gameObject.SetActive(true);
        Invoke("ShowKillsRow", 0.75f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void ShowKillsRow()
    {
        EnemiesKilledReward.gameObject.transform.parent.gameObject.SetActive(true);
        Invoke("ShowHeadshotRow", 0.5f);
    }
    void ShowHeadshotRow()
    {
        HeadshotText.gameObject.transform.parent.gameObject.SetActive(true);
        Invoke("ShowTotalRow", 0.5f);
    }
    void ShowTotalRow()
    {
        TotalText.gameObject.transform.parent.gameObject.SetActive(true);
        Invoke("WaitBeforeButtons", 0.5f);
    }
    /// <summary>
    /// This step adds only a further 0.25 s before the buttons.
    /// </summary>
    void WaitBeforeButtons()
    {
        Invoke("ShowButtons", 0.25f);
    }
    void ShowButtons()
    {
        Glow.SetActive(true);
        NextButton.interactable = true;
        NextButton.gameObject.SetActive(true);
        RestartButton.interactable = true;
        RestartButton.gameObject.SetActive(true);
    }
}
