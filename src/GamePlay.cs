/*
 * Runs one level: Start reads the "Level" preference, shows one of five Mission objects and its
 * ten-slot band of Enemy objects, counts the active enemies and starts a one-second countdown.
 * Each enemyLeft call lowers the count, and at zero the timer stops and Complete shows the
 * level-complete panel a second later and advances "MissionCheck". A timeout, or health at or
 * below zero, shows the game-over panel. Both end screens freeze the game with timeScale 0, which
 * Start resets to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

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
    /// <summary>
    /// Offsets into Enemy set by Start: ActiveBand is the current level's band and the four OffBand
    /// values are the other bands.
    /// </summary>
    int ActiveBand, OffBand1, OffBand2, OffBand3, OffBand4; 
    
    private void Awake()
    {
        // GetInt returns 0 for a missing key, so a fresh save at level 1 gets "MissionCheck" 1
        // before Complete compares it with the level.
        if(PlayerPrefs.GetInt("Level")==1 && PlayerPrefs.GetInt("MissionCheck") ==0)
        {
            PlayerPrefs.SetInt("MissionCheck",1);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // Without this, a 0 left by an end screen would keep the WaitForSeconds in TimerCo from
        // ever finishing.
        Time.timeScale = 1;
         LevelCheck = PlayerPrefs.GetInt("Level");
        // Levels map to bands of ten. For example, level 27 falls in 21..30, shows Mission[2] and
        // uses Enemy[20..29].
        if(LevelCheck >= 1 && LevelCheck <= 10)
        {
            Mission[0].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            ActiveBand = 0;
            OffBand1 = 10;
            OffBand2 = 20;
            OffBand3 = 30;
            OffBand4 = 40;
        }
        else if (LevelCheck >= 11 && LevelCheck <= 20)
        {
            Mission[1].SetActive(true);
            Mission[0].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            ActiveBand = 10;
            OffBand1 = 0;
            OffBand2 = 20;
            OffBand3 = 30;
            OffBand4 = 40;
        }
        else if(LevelCheck >= 21 && LevelCheck <= 30)
        {
            Mission[2].SetActive(true);
            Mission[1].SetActive(false);
            Mission[0].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            ActiveBand = 20;
            OffBand1 = 10;
            OffBand2 = 0;
            OffBand3 = 30;
            OffBand4 = 40;
        }
        else if (LevelCheck >= 31 && LevelCheck <= 40)
        {
            Mission[3].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[0].SetActive(false);
            Mission[4].SetActive(false);
            ActiveBand = 30;
            OffBand1 = 10;
            OffBand2 = 20;
            OffBand3 = 0;
            OffBand4 = 40;
        }
        else if (LevelCheck >= 41 && LevelCheck <= 50)
        {
            Mission[4].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[0].SetActive(false);
            ActiveBand = 40;
            OffBand1 = 10;
            OffBand2 = 20;
            OffBand3 = 30;
            OffBand4 = 0;
        }
        // Each band owns ten enemy slots starting at ActiveBand. Level L turns on the band's slots with
        // index below L, e.g. level 13 turns on Enemy[10..12] and level 20 all of Enemy[10..19].
        for(int i = 0; i < 10; i++)
        {
            if(ActiveBand +i < LevelCheck)
            {
                Enemy[ActiveBand + i].SetActive(true);
            }
            else
            {
                Enemy[ActiveBand + i].SetActive(false);
            }
            Enemy[OffBand1 + i].SetActive(false);
            Enemy[OffBand2 + i].SetActive(false);
            Enemy[OffBand3 + i].SetActive(false);
            Enemy[OffBand4 + i].SetActive(false);
        }
        

        // FindGameObjectsWithTag returns only active objects, so this count must come after the
        // SetActive loop.
        TotalEnemies = GameObject.FindGameObjectsWithTag("Enemy").Length;
        CurrentEnemies = TotalEnemies;
        EnemySoldiersLeftText.text = CurrentEnemies + " / " + TotalEnemies;

        // Started by name so that the StopCoroutine("TimerCo") calls can stop it, since stopping
        // by string works only for coroutines started by string.
        StartCoroutine("TimerCo");
    }
    IEnumerator TimerCo()
    {
        // Decrements before writing, so a LevelTime of 20 reads 19 after the first second and 0
        // after the twentieth, when the loop ends and the level is lost.
        while (LevelTime > 0)
        {
            yield return new WaitForSeconds(1);
            TimerText.text = (--LevelTime).ToString("0");
        }
        OnGameOver();
    }
    IEnumerator Complete()
    {

        yield return new WaitForSeconds(1);
        CanvasPlayPanel.SetActive(false);
        PlayPanel.SetActive(false);
        // Level 50 hides the Next button. Otherwise "MissionCheck" rises only when it equals the
        // level just won: winning level 7 with 7 stored sets 8, while replaying level 3 with 8
        // stored leaves it as it is.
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
        // Stopping the countdown first keeps TimerCo from calling OnGameOver during Complete's
        // one-second wait.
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
        // Only the call that brings the count to exactly 0 ends the level.
        CurrentEnemies--;
        EnemySoldiersLeftText.text = CurrentEnemies + " / " + TotalEnemies;
        if (CurrentEnemies == 0)
            OnLevelComplete();
    }
    public void Handledamege(float currenthealth)
    {
        PlayerHealth = currenthealth;
        // Besides showing game over, this stops the countdown and calls PlayerDied on each active
        // object tagged Enemy, each of which needs an Enemy component.
        if (PlayerHealth <= 0f)
        {
            OnGameOver();
            StopCoroutine("TimerCo");
            GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");

            foreach (var e in enemies)
            {
                e.GetComponent<Enemy>().PlayerDied();
            }
        }
    }
}
