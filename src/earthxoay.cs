using UnityEngine;

public class earthxoay : MonoBehaviour
{
    public float speed;
    // Update is called once per frame
    void Update()
    {
        // Turns speed degrees clockwise per frame, so the rate follows the frame rate.
        transform.localEulerAngles -= new Vector3(0, 0, 1) * speed;
    }
}
