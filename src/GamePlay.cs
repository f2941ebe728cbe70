using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one level: picks the mission by level number, enables that level's enemies, runs the
/// countdown and shows the complete or game-over panel.
/// </summary>
public class GamePlay : MonoBehaviour
{

    public GameObject InstructionPanel, CanvasPlayPanel, PlayPanel, LevelCompletePanel,GameOverPanel, NextBtn;
    public GameObject Player;
    public Text EnemySoldiersLeftText, TimerText, GameOverText, InstructionText;
    public int LevelTime = 20;
    public GameObject[] Mission, Enemy;
    int TotalEnemies, CurrentEnemies, LevelToPlay, NextInstruction;
    public Light Directlght;
    float PlayerHealth;
    int LevelCheck;
    int EOn, EOf1, EOf2, EOf3, EOf4; 
    
    private void Awake()
    {
        // First launch on level 1: MissionCheck is the highest unlocked level, so it starts at 1
        // instead of 0.
        if(PlayerPrefs.GetInt("Level")==1 && PlayerPrefs.GetInt("MissionCheck") ==0)
        {
            PlayerPrefs.SetInt("MissionCheck",1);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // A previous level-complete or game-over froze time at 0, so it is reset before the timer
        // coroutine relies on WaitForSeconds.
        Time.timeScale = 1;
         LevelCheck = PlayerPrefs.GetInt("Level");
        // Levels come in bands of ten, one band per mission, so Mission and Enemy must hold at
        // least 5 and 50 entries. A level outside 1..50 leaves all offsets at 0.
        if(LevelCheck >= 1 && LevelCheck <= 10)
        {
            Mission[0].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 0;
            EOf1 = 10;
            EOf2 = 20;
            EOf3 = 30;
            EOf4 = 40;
        }
        else if (LevelCheck >= 11 && LevelCheck <= 20)
        {
            Mission[1].SetActive(true);
            Mission[0].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 10;
            EOf1 = 0;
            EOf2 = 20;
            EOf3 = 30;
            EOf4 = 40;
        }
        else if(LevelCheck >= 21 && LevelCheck <= 30)
        {
            Mission[2].SetActive(true);
            Mission[1].SetActive(false);
            Mission[0].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 20;
            EOf1 = 10;
            EOf2 = 0;
            EOf3 = 30;
            EOf4 = 40;
        }
        else if (LevelCheck >= 31 && LevelCheck <= 40)
        {
            Mission[3].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[0].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 30;
            EOf1 = 10;
            EOf2 = 20;
            EOf3 = 0;
            EOf4 = 40;
        }
        else if (LevelCheck >= 41 && LevelCheck <= 50)
        {
            Mission[4].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[0].SetActive(false);
            EOn = 40;
            EOf1 = 10;
            EOf2 = 20;
            EOf3 = 30;
            EOf4 = 0;
        }
        // Each band owns ten enemy slots starting at EOn. Level L turns on the band's slots with
        // index below L, e.g. level 13 turns on Enemy[10..12] and level 20 all of Enemy[10..19].
        for(int i = 0; i < 10; i++)
        {
            if(EOn +i < LevelCheck)
            {
                Enemy[EOn + i].SetActive(true);
            }
            else
            {
                Enemy[EOn + i].SetActive(false);
            }
            // The other four bands are always switched off, so only the current band can be
            // counted below.
            Enemy[EOf1 + i].SetActive(false);
            Enemy[EOf2 + i].SetActive(false);
            Enemy[EOf3 + i].SetActive(false);
            Enemy[EOf4 + i].SetActive(false);
        }
        

        // The count relies on the tag lookup skipping inactive objects, so it must run after the
        // enable loop.
        TotalEnemies = GameObject.FindGameObjectsWithTag("Enemy").Length;
        CurrentEnemies = TotalEnemies;
        EnemySoldiersLeftText.text = CurrentEnemies + " / " + TotalEnemies;

        StartCoroutine("TimerCo");
    }
    IEnumerator TimerCo()
    {
        while (LevelTime > 0)
        {
            yield return new WaitForSeconds(1);
            // The text shows the remaining whole seconds, e.g. LevelTime 20 shows 19 after the
            // first second.
            TimerText.text = (--LevelTime).ToString("0");
        }
        OnGameOver();
    }
    IEnumerator Complete()
    {

        // The one-second wait runs in scaled time, so it must finish before timeScale is set to 0
        // below.
        yield return new WaitForSeconds(1);
        CanvasPlayPanel.SetActive(false);
        PlayPanel.SetActive(false);
        // Level 50 is the last, so no next button. Otherwise the next level unlocks only when this
        // one is the highest unlocked, so replaying an earlier level never moves the unlock.
        if (PlayerPrefs.GetInt("Level") == 50)
        {
            NextBtn.SetActive(false);

        }
        else if (PlayerPrefs.GetInt("MissionCheck") == PlayerPrefs.GetInt("Level"))
        {
            PlayerPrefs.SetInt("MissionCheck", PlayerPrefs.GetInt("Level") + 1);

        }
        LevelCompletePanel.SetActive(true);
        Time.timeScale = 0;
    }
    IEnumerator Failed()
    {
        yield return new WaitForSeconds(1);
        CanvasPlayPanel.SetActive(false);
        PlayPanel.SetActive(false);
        GameOverPanel.SetActive(true);
        Time.timeScale = 0;
    }
    public void OnLevelComplete()
    {
        // The timer is stopped first so it cannot reach OnGameOver during the one-second delay.
        StopCoroutine("TimerCo");
        StartCoroutine("Complete");

    }
    public void OnGameOver()
    {
        CanvasPlayPanel.SetActive(false);
        PlayPanel.SetActive(false);
        GameOverPanel.SetActive(true);
        Time.timeScale = 0;
    }
    public void enemyLeft()
    {
        CurrentEnemies--;
        EnemySoldiersLeftText.text = CurrentEnemies + " / " + TotalEnemies;
        // Reaching zero exactly once triggers completion; a further call would go negative and not
        // repeat it.
        if (CurrentEnemies == 0)
            OnLevelComplete();
    }
    public void Handledamege(float currenthealth)
    {
        PlayerHealth = currenthealth;
        if (PlayerHealth <= 0f)
        {
            OnGameOver();
            StopCoroutine("TimerCo");
            // Every tagged enemy still in the scene is told the player died.
            GameObject[] Enemy = GameObject.FindGameObjectsWithTag("Enemy");

            foreach (var e in Enemy)
            {
                e.GetComponent<Enemy>().PlayerDied();
            }
        }
    }
}
