/*
 * Turns on the level object that matches Constants.LevelNumber when the scene starts. Levels 1 to
 * 10 map to indices 0 to 9, and any other number falls back to the first entry. Only one object is
 * activated; nothing here deactivates the others.
 */
using UnityEngine;

public class SelectedLevelOn : MonoBehaviour
{
    public GameObject[] Levels;
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("Level Number " + Constants.LevelNumber);
        ActivateLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ActivateLevel()
    {
        // Example: LevelNumber 4 activates Levels[3]. Levels needs at least ten entries for level
        // 10 to avoid an index-out-of-range error.
        switch(Constants.LevelNumber)
        {
            case 1:
                Levels[0].SetActive(true);
                break;
            case 2:
                Levels[1].SetActive(true);
                break;
            case 3:
                Levels[2].SetActive(true);
                break;
            case 4:
                Levels[3].SetActive(true);
                break;
            case 5:
                Levels[4].SetActive(true);
                break;
            case 6:
                Levels[5].SetActive(true);
                break;
            case 7:
                Levels[6].SetActive(true);
                break;
            case 8:
                Levels[7].SetActive(true);
                break;
            case 9:
                Levels[8].SetActive(true);
                break;
            case 10:
                Levels[9].SetActive(true);
                break;

            // Catches 0, negative numbers and anything above 10.
            default:
                Levels[0].SetActive(true);
                break;
        }
    }
}
