/*
 * Runs the level select screen, where saved money buys locked levels. Start loads the balance and
 * each level's unlock flag from PlayerPrefs and hides the lock for each unlocked level. Each
 * BuyLevel method checks its price, deducts it, saves the new balance and flag, then loads scene
 * 6, or shows the not-enough-gold panel. Update shows the quit panel on Escape and redraws the
 * balance every frame. Delete wipes all saved data.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;

public class LevelSelectManager : MonoBehaviour
{
    public GameObject panelQuit;
    public String levelTag2;
    public String levelTag3;
    public String levelTag4;
    public String levelTag5;
    public String levelTag6;
    public GameObject PanelNotEnoughGold;
    public GameObject BuyButtton1;
    
    private bool unlocked;
    public Text t;
    private float Money;

    public string[] levelTags;
    /// <summary>
    /// Must be at least as long as levelTags, since Start indexes locks and levelUnlocked with each
    /// tag's position.
    /// </summary>
    public GameObject[] locks;


    public bool[] levelUnlocked;

    private void Start()
    {
        PanelNotEnoughGold.SetActive(false);
        panelQuit.SetActive(false);
        Money = PlayerPrefs.GetFloat("money");

        for (int i = 0; i < levelTags.Length; i++)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a level never bought reads as
            // locked, and any nonzero value counts as unlocked.
            if (PlayerPrefs.GetInt(levelTags[i]) == 0)
            {
                levelUnlocked[i] = false;
            }
            else
            {
                levelUnlocked[i] = true;
            }

            if (levelUnlocked[i])
            {
                unlocked = true;
                locks[i].SetActive(false);
            }
        }

    }
    
    public void BuyLevel2()
    {

        // Checks the balance read in Start. The other BuyLevel methods read it again from
        // PlayerPrefs first.
        if (Money >=20000)
        {
            Money -= 20000;
            PlayerPrefs.SetFloat("money", Money);
            PlayerPrefs.SetInt(levelTag2, 1);
            SceneManager.LoadScene(6);
        }
        else
        {
            PanelNotEnoughGold.SetActive(true);
        }
    }    
    
    public void BuyLevel3()
    {
        Money = PlayerPrefs.GetFloat("money");
        
        // With 60000 money this passes, leaves 10000, saves it and stores 1 under levelTag3, which
        // Start reads on the next visit to hide that level's lock.
        if (Money >= 50000)
        {
            Money -= 50000;
            PlayerPrefs.SetFloat("money", Money);
            PlayerPrefs.SetInt(levelTag3, 1);
            SceneManager.LoadScene(6);
        }
        else
        {
            PanelNotEnoughGold.SetActive(true);
        }
    }    
    
    public void BuyLevel4()
    {
        Money = PlayerPrefs.GetFloat("money");
        
        if (Money >= 100000)
        {
            Money -= 100000;
            PlayerPrefs.SetFloat("money", Money);
            PlayerPrefs.SetInt(levelTag4, 1);
            SceneManager.LoadScene(6);
        }
        else
        {
            PanelNotEnoughGold.SetActive(true);
        }
    }    
    
    public void BuyLevel5()
    {
        Money = PlayerPrefs.GetFloat("money");
        
        if (Money >= 150000)
        {
            unlocked = true;
            Money -= 150000;
            PlayerPrefs.SetFloat("money", Money);
            PlayerPrefs.SetInt(levelTag5, 1);
            SceneManager.LoadScene(6);
        }
        else
        {
            PanelNotEnoughGold.SetActive(true);
        }
    }    
    
    public void BuyLevel6()
    {
        Money = PlayerPrefs.GetFloat("money");
        
        if (Money >= 200000)
        {
            unlocked = true;
            Money -= 200000;
            PlayerPrefs.SetFloat("money", Money);
            PlayerPrefs.SetInt(levelTag6, 1);
            SceneManager.LoadScene(6);
        }
        else
        {
            PanelNotEnoughGold.SetActive(true);
        }
    }

    private void Update()
    {
        // Escape only opens the quit panel; NoPress closes it and ExitGame quits.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            panelQuit.SetActive(true);
        }
        // Short form divides by 1000, 1000000 or 1000000000 for K, M and B, checked largest
        // first. Example: 25000 shows as "25K", 2500000 as "2.5M". Values of exactly 1000,
        // 1000000 or 1000000000 fall to the next lower band.
        t.text = ""+Money;

        if (Money > 1000000000)
        {
            t.text = ((Money/1000000000)+"B");
        }
        else if (Money > 1000000)
        {
            t.text = ((Money/1000000)+"M");
        }
        else if (Money > 1000)
        {
            t.text = ((Money/1000)+"K");
        }

    }
    
    public void BackToMenu()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(0);
    }

    public void Delete()
    {
        Time.timeScale = 1;
        PlayerPrefs.DeleteKey("levelTag");
        // DeleteAll removes every saved key, including the money balance, the unlock flags and the
        // MusicOff setting, so the game restarts from scene 0 with no progress.
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(0);
    }
    
    public void NoPress()
    {
        panelQuit.SetActive(false);
    }
    
    public void ExitGame() 
    {
        Application.Quit();
    }
    
}
