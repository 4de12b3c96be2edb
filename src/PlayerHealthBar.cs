using UnityEngine.UI;
using UnityEngine;
public class PlayerHealthBar : MonoBehaviour
{
    public float cur_health;
    public float max_health = 100;
    public GameObject healthaBar;

    // Use this for initialization
    void Start()
    {
        cur_health = max_health;
        // From 1 s on, loses 10 per second with no floor: 0 at about 10 s, then negative.
        InvokeRepeating("PlayHealth", 1, 1);
    }
    void PlayHealth()
    {
        cur_health -= 10;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
