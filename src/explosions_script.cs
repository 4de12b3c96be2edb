using UnityEngine;

public class explosions_script : MonoBehaviour
{
    // Use this for initialization
    void OnEnable()
    {
        // Returned to the pool through Recycle one second after each enable.
        Invoke("Destroyobj", 1f);
    }

    void Destroyobj()
    {
        gameObject.Recycle();
    }

}
