/*
 * Drives an enemy bullet. On each enable it reparents under ManagerController.Instance.Trans and
 * sets scoreDanEnemy from the saved levelgame, then it moves down its local axis every frame. Once
 * the win screen shows, it spawns an explosion at its position and recycles itself;
 * DestroyDanEnemy counts health down and recycles it at zero.
 */
using UnityEngine;
using DG.Tweening;

public class DanEnemy : MonoBehaviour {
    public static DanEnemy Ins;
    private Transform _trans;
    public int healthDanEnemy;

    public float speed = 2f;

    public int scoreDanEnemy;
    void Awake()
    {
        Ins = this;
        _trans = transform;
    }

    void OnEnable()
    {
        _trans.SetParent(ManagerController.Instance.Trans);
        // Score rises by 10 for each band of five levels; for example, level 12 gives 30. An unset
        // key reads 0 and gives 10, and levels above 30 leave the previous value.
        if (PlayerPrefs.GetInt("levelgame") <= 5)
        {
            scoreDanEnemy = 10;
        }
        else if ((PlayerPrefs.GetInt("levelgame") <= 10)
            && (PlayerPrefs.GetInt("levelgame") > 5))
        {
            scoreDanEnemy = 20;
        }

        else if ((PlayerPrefs.GetInt("levelgame") <= 15)
            && (PlayerPrefs.GetInt("levelgame") > 10))
        {
            scoreDanEnemy = 30;
        }
        else if ((PlayerPrefs.GetInt("levelgame") <= 20)
            && (PlayerPrefs.GetInt("levelgame") > 15))
        {
            scoreDanEnemy = 40;
        }
        else if ((PlayerPrefs.GetInt("levelgame") <= 25)
            && (PlayerPrefs.GetInt("levelgame") > 20))
        {
            scoreDanEnemy = 50;
        }
        else if ((PlayerPrefs.GetInt("levelgame") <= 30)
            && (PlayerPrefs.GetInt("levelgame") > 25))
        {
            scoreDanEnemy = 60;
        }
    }
    // Use this for initialization
    void Start () {
       

    }

    // Update is called once per frame
    void Update () {
        _trans.Translate(Vector3.down * speed * Time.deltaTime);
        if (ManagerController.Instance.isShowWin)
        {
            healthBar.Instance.ExplosionDinhDan.Spawn(_trans.position, _trans.rotation);
            gameObject.Recycle();
        }
    }
    void DestroyDanEnemy()
    {
        if (healthDanEnemy > 0)
        {
            // With healthDanEnemy at 2 the object is recycled on the third call: 2 to 1, then 1 to
            // 0, then recycle. Health is not restored on enable.
            healthDanEnemy--;
        }
        else if (healthDanEnemy <= 0)
        {          
            gameObject.Recycle();
        }
    }
}
