using UnityEngine;

/// <summary>
/// Opens the gameplay scene's pop-ups.
/// </summary>
public class PopUps : MonoBehaviour
{
    public static PopUps instance;

    public GameObject TimesUpPopUp;

    void Awake()
    {
        instance = this;
    }

    public void TimesUpFunction()
    {
        TimesUpPopUp.SetActive(true);
    }
}
