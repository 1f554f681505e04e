using UnityEngine;
/// <summary>
/// Pushes the body along its own forward axis every frame, so speed keeps building while enabled.
/// </summary>
public class ForceForward : MonoBehaviour
{
    public Rigidbody rb;
    public float thrust = 10.0f;
    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        rb.AddForce(transform.forward * thrust);
    }
}
