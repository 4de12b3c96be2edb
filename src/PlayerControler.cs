/*
 * Moves the player by relative drag: the first touch's movement in world units is added to a
 * target position, and the ship eases toward it while the target stays inside the camera view. Ins
 * is the shared instance whose ScorePlayer and isPlay other scripts use. Ultimate spends one
 * healthBar charge and runs a five-second burst that raises status and fire rate through
 * Bullet_Player.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class PlayerControler : MonoBehaviour
{
    public static PlayerControler Ins;
    public int ScorePlayer;
    public Transform top;
    public Transform bottom;
    public Transform left;
    public Transform right;
    public bool isPlay;
    public int id;
    public float speed;
    public Boundary boundary;
    public GameObject Explosion;
    public int status = 1;
    public float speedPlayer = 30;
    public int petSelect;
    public Vector2 oldPos;
    public Vector2 newPos;
    public Vector2 distance;
    public Vector3 playerPos;
    private float _maxX;
    private float _maxY;
    public Vector2 PlayerPos;
    public GameObject bullet;
    void Awake()
    {
        Ins = this;
    }
    void Start()
    {
        _maxY = Camera.main.orthographicSize;
        // These are the view's half-extents in world units; e.g. size 5 at aspect 0.5625 gives
        // _maxX 2.8125.
        _maxX = _maxY * Camera.main.aspect;
        isPlay = true;
    }
    void Update()
    {
        //	di de nhan vat
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {

                oldPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                PlayerPos = transform.position;
            }
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 newPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 distance = newPos - oldPos;
                // Only the finger's movement is added, so the ship keeps its offset from the touch
                // instead of jumping under it.
                PlayerPos += distance;

                // While the target is outside the view, with a 0.5 unit margin top and bottom, the
                // ship holds still.
                if (PlayerPos.x < (_maxX) && PlayerPos.x > (-_maxX) && PlayerPos.y < (_maxY - 0.5f) && PlayerPos.y > (-_maxY + 0.5f))
                {
                    transform.position = Vector2.Lerp(transform.position, PlayerPos, Time.deltaTime * speed);
                }
                oldPos = newPos;
            }
        }
    }

    // su dung tinh nang dac biet
    public void Ultimate()
    {
        SoundController.Instance.PlaySoundEffect(Sounds.ulti);
        // At 1 charge the button is switched off before the count drops to 0, so the last use
        // disables it.
        if (healthBar.Instance.ulti <= 1)
        {
            GameObject.Find("Ultimate").GetComponent<Button>().enabled = false;
        }
        healthBar.Instance.ulti--;
        healthBar.Instance.textUlti.text = healthBar.Instance.ulti.ToString();
        PlayerPrefs.SetInt("Itemulti", healthBar.Instance.ulti);
        StartCoroutine(Super());
    }

    IEnumerator Super()
    {
        Ins.status = 4;
        Bullet_Player.Ins.fireRate = 0.1f;
        yield return new WaitForSeconds(5f);
        Ins.status = 3;
        Bullet_Player.Ins.fireRate = 0.25f;
    }
}
