using UnityEngine;

// Counts the level's time down on the HUD while it is enabled and canCount holds.
public class MinuteCounter : BMBSingleton<MinuteCounter>
{
    [Tooltip("The seconds left in the level")]
    public float timer;
    [Tooltip("Cleared when the time runs out, so the round scores nothing; the Continue buttons set it again")]
    public bool canCount = true;
    [Tooltip("The time label on the HUD")]
    public UILabel timerLabel;

    private float _analyticsTimer; // the seconds spent in the level

    void Update()
    {
        _analyticsTimer += Time.deltaTime;
        if (!canCount) return;

        timer = Mathf.Max(0, timer - Time.deltaTime);
        timerLabel.text = Mathf.RoundToInt(timer).ToString();
        if (timer <= 0) canCount = false;
    }

    public void ResetAnalyticsTimer()
    {
        _analyticsTimer = 0;
    }
}
