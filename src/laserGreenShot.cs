using UnityEngine;

public class laserGreenShot : MonoBehaviour
{


    // Use this for initialization
    void OnEnable()
    {

        // Returned to the pool 0.3 seconds after each enable.
        Invoke("Destroyobj", 0.3f);

    }
    void Destroyobj()
    {

        gameObject.Recycle();
    }
}
