/*
 * Counts down the round clock kept in GameManager, a whole minuteCount plus a fractional
 * secondsCount, by frame time, and shows it as "Mm:Ss" in timerText. One-shot bonus flags in
 * GameManager add 30, 60 or 120 seconds. When the clock reaches zero minutes and under one second,
 * the script stops itself and slides the levelFailed panel into view.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {

    public Text timerText;
	/// <summary>
	/// Once true, Update no longer calls UpdateTimerUI, so the clock freezes.
	/// </summary>
	public bool stopped;
    public float total_seconds;
    public int minutes, seconds;
    void Start()
            
	{
       
    }
	void Update () 
	{
		if (!stopped)
		{
			UpdateTimerUI();
		}
	}
	public void UpdateTimerUI()
	{
        if (!GameManager.Instance.timer_paused)
        {
            GameManager.Instance.secondsCount = GameManager.Instance.secondsCount - Time.deltaTime;
        }       
        // Each bonus flag is cleared as it is used, so it applies once, and the else chain handles
        // at most one bonus per frame. Example: 45.7 s left plus 30 gives 75.7; the int cast gives
        // 75, so 1 minute is added and secondsCount becomes 15, dropping the fraction.
        if (GameManager.Instance.first_extra)
        {
            GameManager.Instance.first_extra = false;
            total_seconds = GameManager.Instance.secondsCount + 30;               
            minutes = (int)total_seconds / 60;
            seconds = (int)total_seconds % 60;
            Debug.Log("minutes -> " + minutes);
            Debug.Log("seconds -> " + seconds);
            GameManager.Instance.minuteCount = GameManager.Instance.minuteCount + minutes;
            GameManager.Instance.secondsCount = seconds;
        }
       else if (GameManager.Instance.second_extra)
        {
            GameManager.Instance.second_extra = false;
            total_seconds = GameManager.Instance.secondsCount + 60;
            minutes = (int)total_seconds / 60;
            seconds = (int)total_seconds % 60;
            Debug.Log("minutes -> " + minutes);
            Debug.Log("seconds -> " + seconds);
            GameManager.Instance.minuteCount = GameManager.Instance.minuteCount + minutes;
            GameManager.Instance.secondsCount = seconds;
        }
      else  if (GameManager.Instance.third_extra)
        {
            GameManager.Instance.third_extra = false;
            total_seconds = GameManager.Instance.secondsCount + 120;
            minutes = (int)total_seconds / 60;
            seconds = (int)total_seconds % 60;
            Debug.Log("minutes -> " + minutes);
            Debug.Log("seconds -> " + seconds);
            GameManager.Instance.minuteCount = GameManager.Instance.minuteCount + minutes;
            GameManager.Instance.secondsCount = seconds;
        }

        timerText.text = (GameManager.Instance.minuteCount + "m:" + ((int) GameManager.Instance.secondsCount) + "s");

        // This failure check reads the values before the rollover below changes them.
        if (GameManager.Instance.minuteCount == 0 && GameManager.Instance.secondsCount < 1)
		{
			stopped = true;
			iTween.MoveTo(GameObject.Find("levelFailed"), iTween.Hash("y", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
		}	
		// When the seconds run out, a minute is borrowed and the seconds refill to 60.
		if(GameManager.Instance.secondsCount <=0)
		{
			GameManager.Instance.minuteCount -= 1;
			GameManager.Instance.secondsCount = 60;
		}
	}

}
