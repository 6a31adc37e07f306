/*
 * Advances the distance score each frame while ScoreIncreasing is set and saves any new best under
 * "HS". It also shows the static coinscount, which AddMoney raises and saves under "money". Start
 * loads both saved values, so coins carry over between scenes and sessions.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {

    public Text Coins;

    public static float coinscount = 0;

    public bool ScoreIncreasing;

    public Text meterText;
    public Text meterTextGameOver;
    public Text meterTextGameWin;
    Player player;
    Player meterCount;

    public Text ht;
    public Text htGameOver;
    public Text htGameWin;
    float hs;

    // Use this for initialization
    void Start () {
        meterCount = FindObjectOfType<Player>();
        coinscount = 0;
        ScoreIncreasing = true;
        hs = PlayerPrefs.GetFloat("HS");
        coinscount = PlayerPrefs.GetFloat("money");

	}
	
	// Update is called once per frame
	void Update () {
        if (ScoreIncreasing)
        {
            meterCount.MeterScore();
        }

        if (meterCount.metercount > hs)
        {
            hs = meterCount.metercount;
            PlayerPrefs.SetFloat("HS", hs);
        }

        meterText.text = string.Empty + Mathf.Round(meterCount.metercount);
        meterTextGameOver.text = string.Empty + Mathf.Round(meterCount.metercount);
        meterTextGameWin.text = string.Empty + Mathf.Round(meterCount.metercount);

        ht.text = "Best: " + Mathf.Round(hs);
        htGameOver.text = "Best: " + Mathf.Round(hs);
        htGameWin.text = "Best: " + Mathf.Round(hs);

        Coins.text = string.Empty + Mathf.Round(coinscount);

        // Large totals are shortened to two decimals: 1,500 shows as 1.50K and 2,000,000 as 2.00M.
        // Because the checks are strict, exactly 1000 still shows as 1000.
        if (coinscount > 1000000000)
        {
            Coins.text = (coinscount / 1000000000).ToString("N2") + "B";
        }

        else if (coinscount > 1000000)
        {
            Coins.text = (coinscount / 1000000).ToString("N2") + "M";
        }

        else if (coinscount > 1000)
        {
            Coins.text = (coinscount / 1000).ToString("N2") + "K";
        }

    }

    public static void AddMoney(int moneyToAdd)
    {
        coinscount += moneyToAdd;
        PlayerPrefs.SetFloat("money", coinscount);
    }

}
