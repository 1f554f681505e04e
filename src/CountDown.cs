/*
 * Runs a per-level countdown. Start sets the starting seconds from Constants.LevelNumber, and
 * Update then subtracts elapsed time each frame and writes the remainder as mm:ss into textObj.
 * Once one second or less is left, it shows the times-up popup a single time and, after a
 * two-second coroutine wait, calls the level-fail handler.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CountDown : MonoBehaviour
{
    private bool isZeroTimer;

    public Text textObj;
    public float timer;

    private bool loopingStopCheck;
    void Start()
    {
        // Time.deltaTime scales with timeScale, so setting it to 1 here keeps the countdown
        // running at real speed.
        Time.timeScale = 1.0f;
        isZeroTimer = false;
        LevelTime();
    }

    // Update is called once per frame
    void Update()
    {
        if (!isZeroTimer)
        {

            if (timer > 0)
            {
                timer -= Time.deltaTime;

                // Example: timer 125.4 gives Floor(2.09) = 2 and Floor(5.4) = 5, so the text reads
                // 02:05.
                string minutes = Mathf.Floor(timer / 60).ToString("00");
                string seconds = Mathf.Floor(timer % 60).ToString("00");

                string remainTime = string.Format("{0:00}:{1:00}", minutes, seconds);

                textObj.text = remainTime;
            }

            // This fires at one second, not zero. isZeroTimer and loopingStopCheck both keep the
            // popup and coroutine from starting again on later frames.
            if (timer <= 1.0f && !loopingStopCheck)
            {
                isZeroTimer = true;
                PopUps.instance.TimesUpFunction();
                StartCoroutine(LevelFailAfterDelay(2.0f));
                loopingStopCheck = true;
            }
        }
    }

    IEnumerator LevelFailAfterDelay(float wait)
    {
        yield return new WaitForSeconds(wait);
        UIHelper.Instance.levelFailFunction(2.0f);
    }

    /// <summary>
    /// Level numbers without a case, such as 0 or 11, get 140 seconds.
    /// </summary>
    public void LevelTime()
    {
        switch (Constants.LevelNumber)
        {
            case 1:

                timer = 160;
                break;

            case 2:
                timer = 170;
                break;

            case 3:
                timer = 180;
                break;

            case 4:
                timer = 190;
                break;

            case 5:
                timer = 180;
                break;

            case 6:
                timer = 170;
                break;

            case 7:
                timer = 160;
                break;

            case 8:
                timer = 155;
                break;

            case 9:
                timer = 140;
                break;

            case 10:
                timer = 175;
                break;

            default:
                timer = 140;
                break;
        }
    }
}
