/*
 * Activates the vehicle object chosen by Constants.VehicleNumber at scene start. Numbers 0 to 4
 * use the same index, numbers 5 to 7 use the index one higher, and anything else uses the first
 * entry.
 */
using UnityEngine;

public class SelectedVehicleOn : MonoBehaviour
{
    public GameObject[] Vehicles;
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("Vehicle Number " + Constants.VehicleNumber);
        ActivateVehicle();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ActivateVehicle()
    {
        switch(Constants.VehicleNumber)
        {
            case 0:
                Vehicles[0].SetActive(true);
                break;
            case 1:
                Vehicles[1].SetActive(true);
                break;
            case 2:
                Vehicles[2].SetActive(true);
                break;
            case 3:
                Vehicles[3].SetActive(true);
                break;
            case 4:
                Vehicles[4].SetActive(true);
                break;

            // From 5 on, the index is the number plus one. For example, 7 activates Vehicles[8],
            // so the array needs at least nine entries.
            case 5:
                Vehicles[6].SetActive(true);
                break;

            case 6:
                Vehicles[7].SetActive(true);
                break;

            case 7:
                Vehicles[8].SetActive(true);
                break;

            // Negative numbers and numbers above 7 fall back to Vehicles[0].
            default:
                Vehicles[0].SetActive(true);
                break;
        }
    }
}
