using System.Collections;
using UnityEngine;

/// <summary>
/// Shows the gameplay scene's end screens.
/// </summary>
public class UIHelper : MonoBehaviour
{
    public static UIHelper Instance;

    public GameObject LevelFailPanel;

    void Awake()
    {
        Instance = this;
    }

    public void levelFailFunction(float delay)
    {
        StartCoroutine(ShowLevelFail(delay));
    }

    /// <summary>
    /// Waits the given delay before showing the level-failed screen.
    /// </summary>
    IEnumerator ShowLevelFail(float wait)
    {
        yield return new WaitForSeconds(wait);
        LevelFailPanel.SetActive(true);
    }
}
