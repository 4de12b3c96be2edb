using UnityEngine;

public class laserGreenShot : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

        // Returned to the pool 0.3 seconds after Start.
        Invoke("Destroyobj", 0.3f);

    }
    void Destroyobj()
    {

        gameObject.Recycle();
    }
}
