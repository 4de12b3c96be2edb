using UnityEngine;

public class explosion_popup : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Destroyed, not pooled, two seconds after it first starts.
        Destroy(gameObject, 2.0f);
    }

}
