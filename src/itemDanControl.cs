/*
 * Bullet-upgrade pickup whose ID healthBar.PlayerChamQua reads; each enable clears duoi and makes
 * the rigidbody dynamic, and touching the Player tag destroys it.
 */
using UnityEngine;

public class itemDanControl : MonoBehaviour
{
    public int ID;
    public bool duoi;
    public float speed = 10f;
	// Use this for initialization
    void Start ()
    {
       
        speed = 4f;
        duoi = false;
    }

    private void OnEnable()
    {
        duoi = false;
        GetComponent<Rigidbody2D>().isKinematic = false;
    }
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Destroy(gameObject);
        }
    }

 }
