using UnityEngine;

/// <summary>
/// On the main camera. While shake is above 0 the camera is offset at random around its rest
/// position and shake counts down in scaled time; at 0 it is back at rest.
/// </summary>
public class CameraShake : MonoBehaviour
{
    public static CameraShake Ins;
    public float shake;
    const float shakeAmount = 0.1f;
    Vector3 restPosition;

    void Awake()
    {
        Ins = this;
        restPosition = transform.position;
    }

    void Update()
    {
        if (shake > 0)
        {
            transform.position = restPosition + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * shakeAmount;
            shake -= Time.deltaTime;
        }
        else
        {
            shake = 0;
            transform.position = restPosition;
        }
    }
}
