using System.Text.RegularExpressions;
using UnityEngine;

// One level of the level table: its number, lock and stars, and its button.
public class LevelGui : MonoBehaviour
{
    [Tooltip("The seconds the player has for this level")]
    public float TimeToComplete;
    [Tooltip("More seconds left than this gives 3 stars")]
    public float Star3Time;
    [Tooltip("At least this many seconds left gives 2 stars")]
    public float Star2Time;
    public UILabel levelNumLabel;
    public UISprite lockSprite;
    public UISprite[] stars;

    // Taken from the object's name, so Level3 is level 3.
    public int LevelNum { get; private set; }

    public int Stars
    {
        get { return PlayerPrefs.GetInt("Stars" + LevelNum); }
        set { PlayerPrefs.SetInt("Stars" + LevelNum, value); }
    }

    public bool IsUnlocked
    {
        get { return LevelNum <= P_Levels.I.LevelUnlockedCnt; }
    }

    public void SetLevelNum()
    {
        LevelNum = int.Parse(Regex.Match(name, @"\d+").Value);
    }

    void Start()
    {
        UpdateGui();
    }

    public void UpdateGui()
    {
        levelNumLabel.text = LevelNum.ToString();
        lockSprite.enabled = !IsUnlocked;
        // Icon_BW_0004 marks an earned star and Icon_BW_0003 an unearned one, as on the score screen.
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].spriteName = i < Stars ? "Icon_BW_0004" : "Icon_BW_0003";
        }
    }

    // The button, as NGUI calls it: a locked level can't be chosen.
    public void OnClick()
    {
        if (!IsUnlocked) return;
        P_Levels.I.CurrentLevelCnt = LevelNum;
        P_Levels.I.LoadSelectedLevel();
    }
}
