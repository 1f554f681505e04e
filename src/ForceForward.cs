using UnityEngine;
/// <summary>
/// Pushes the body along its own forward axis every physics step, so speed keeps building while enabled.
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

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        rb.AddForce(transform.forward * thrust);
    }
}
