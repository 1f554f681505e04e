using UnityEngine;

/// <summary>
/// Holds no behaviour yet; both lifecycle methods are empty.
/// </summary>
public class GamePlayManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
