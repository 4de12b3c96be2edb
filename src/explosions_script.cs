using UnityEngine;

public class explosions_script : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Returned to the pool through Recycle one second after Start.
        Invoke("Destroyobj", 1f);
    }

    void Destroyobj()
    {
        gameObject.Recycle();
    }

}
