/*
 * Sets up a pooled star pickup; each enable parents it under ManagerController.Instance.Trans and
 * pushes it upward by a random force from 80 to 99.
 */
using UnityEngine;
public class StarDiem : MonoBehaviour
{
    public float speed;
    public Vector3 _Starroi;
    public bool duoi;
    GameObject player;
    Rigidbody2D _rigd;

    // Use this for initialization
    void Awake()
    {
        _rigd = GetComponent<Rigidbody2D>();
    }

    void Start()
    {

        player = GameObject.Find("player");

        // speed is a random float from 2 to 3, set once in Start and not on each enable.
        speed = Random.Range(2f, 3f);

        duoi = false;
    }

    void OnEnable()
    {
        transform.SetParent(ManagerController.Instance.Trans);
        _rigd.AddForce(new Vector2(0, Random.Range(80, 100)));
    }
}
