/*
 * Drives one pooled enemy or boss ship. When enabled, it sets health and a score figure from the
 * saved level. It then flies a DOTween path, fires bullet patterns on a timer, takes damage from
 * player bullets and reports its death to the spawner and the game manager. After OnEnable,
 * DiChuyen places the ship on a path and schedules SpawnDanEnemy through InvokeRepeating, and each
 * such call picks a bullet prefab and a pattern coroutine by the ship's kind. The pattern
 * coroutines share _danSpawn and _pos, which SpawnDanEnemy writes just before starting one. Player
 * bullet hits lower health through TruMau, and EnemyDie cancels firing, updates the spawner
 * counters and recycles the ship.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Needs a SpriteRenderer, cached in Awake, and for bosses a PolygonCollider2D on the same object;
/// both are fetched with GetComponent, which yields null rather than adding a missing component.
/// </summary>
public class EnemyShip : MonoBehaviour {
    [SerializeField]
    public float max_healthEnemy = 100;
    /// <summary>
    /// Tint shown for 0.15 s after each player bullet hit, before OnTriggerEnter2D sets the sprite
    /// back to white.
    /// </summary>
    public Color vaChamColor;
    /// <summary>
    /// Cached in Awake so every path, spawn and position read reuses one Transform.
    /// </summary>
    Transform _trans;
    /// <summary>
    /// Spawn origin shared by the pattern coroutines; SpawnDanEnemy sets it before starting one,
    /// several patterns reread it, and danwavetrai, danwavephai and dansoleBoss use it as they find
    /// it rather than the live position.
    /// </summary>
    Vector3 _pos;
    /// <summary>
    /// Bullet prefabs; SpawnDanEnemy indexes entries 0, 1 or 2, so the list needs at least three.
    /// </summary>
    public List<GameObject> DanEnemy = new List<GameObject>();
    /// <summary>
    /// ExplosionEnemy is created with Instantiate on death, not through the pool used for bullets.
    /// </summary>
    public GameObject StarDiem, ExplosionEnemy;
    /// <summary>
    /// Points added to PlayerControler.Ins.ScorePlayer in EnemyDie.
    /// </summary>
    public int ScoreValue;
    public bool checkDie;
    /// <summary>
    /// Enemy kind copied from SpawnEnemyPath.Ins._value in OnEnable; it selects the firing patterns
    /// and whether TruMau drives the boss bar.
    /// </summary>
    public int index;
    /// <summary>
    /// Prefab chosen for the current volley; the pattern coroutines spawn from it.
    /// </summary>
    GameObject _danSpawn;
    SpriteRenderer _render;
    /// <summary>
    /// Drawn per volley as 0, 1 or 2; kept as a field because dantoaBoss indexes DanEnemy with it
    /// directly.
    /// </summary>
    public int danrandom;
    /// <summary>
    /// Per-band figure set in OnEnable, from 10 at levels up to 5 to 60 at levels 26–30.
    /// </summary>
    public int scoreEnemy;
    /// <summary>
    /// Unity calls Awake once, before the first OnEnable, so the cached _trans and _render are
    /// ready when OnEnable uses them.
    /// </summary>
    void Awake()
    {
        _trans = transform;
        _render = GetComponent<SpriteRenderer>();

    }
    /// <summary>
    /// The ship is pooled, so this runs on every reuse and resets colour, stats and the death flag.
    /// It reads the enemy kind (_value) from SpawnEnemyPath at enable time, so the spawner must set
    /// _value before enabling the ship.
    /// </summary>
    void OnEnable()
    {
        // Parents the ship under the manager's Trans on every enable.
        _trans.SetParent(ManagerController.Instance.Trans);
        // Clears any hit tint left from a flash cut short during the previous use.
        _render.color = Color.white;
        // index keeps this kind for the ship's lifetime; DiChuyen reads _value directly instead.
        index = SpawnEnemyPath.Ins._value;
        // Health is chosen by saved level in bands of five: 1–5, 6–10, up to 26–30. Only the boss
        // kind for that band gets the large figure. A level above 30 matches no branch, so
        // max_healthEnemy keeps whatever the pooled object last held, or the inspector value on
        // first use.
        if (PlayerPrefs.GetInt("levelgame") <=5 )
        {
            // Example: level 3 with kind 6 gives 7000, and level 3 with any other kind gives 200.
            // Each band has its own boss kind, 6, 7, 8, 9, 11 and 12 in order, and a boss kind
            // enabled outside its band gets the normal figure.
            if(SpawnEnemyPath.Ins._value==6)
            {
                max_healthEnemy = 7000;
            }
            else
            {
                max_healthEnemy = 200;
            }
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 10 && PlayerPrefs.GetInt("levelgame") >5)
        {
            if (SpawnEnemyPath.Ins._value == 7)
            {
                max_healthEnemy = 16000;
            }
            else
            {
                max_healthEnemy = 300;
            }
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 15 && PlayerPrefs.GetInt("levelgame") > 10)
        {
            if (SpawnEnemyPath.Ins._value == 8)
            {
                max_healthEnemy = 22000;
            }
            else
            {
                max_healthEnemy = 400;
            }
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 20 && PlayerPrefs.GetInt("levelgame") > 15)
        {
            if (SpawnEnemyPath.Ins._value == 9)
            {
                max_healthEnemy = 30000;
            }
            else
            {
                max_healthEnemy = 500;
            }
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 25 && PlayerPrefs.GetInt("levelgame") > 20)
        {
            // At levels 21–25 the boss kind is 11, not 10; kind 10 fires like a normal enemy in
            // SpawnDanEnemy.
            if (SpawnEnemyPath.Ins._value == 11)
            {
                max_healthEnemy = 30000;
            }
            else
            {
                max_healthEnemy = 600;
            }
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 30 && PlayerPrefs.GetInt("levelgame") > 25)
        {
            if (SpawnEnemyPath.Ins._value == 12)
            {
                max_healthEnemy = 35000;
            }
            else
            {
                max_healthEnemy = 700;
            }
        }
        // Refills health at every enable; TruMau only lowers it from here.
        healthEnemy = max_healthEnemy;
        // The score figure follows the same five-level bands; above level 30 it keeps whatever
        // value it held before.
        if (PlayerPrefs.GetInt("levelgame") <= 5)
        {
            
                scoreEnemy=10;
           
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 10 && PlayerPrefs.GetInt("levelgame") > 5)
        {
            scoreEnemy = 20;
           
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 15 && PlayerPrefs.GetInt("levelgame") > 10)
        {
            scoreEnemy = 30;
            
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 20 && PlayerPrefs.GetInt("levelgame") > 15)
        {
            scoreEnemy = 40;
            
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 25 && PlayerPrefs.GetInt("levelgame") > 20)
        {
            scoreEnemy = 50;
           
        }
        else if (PlayerPrefs.GetInt("levelgame") <= 30 && PlayerPrefs.GetInt("levelgame") > 25)
        {
            scoreEnemy = 60;
            
        }

        // Cleared so a recycled ship does not start out marked as dead.
        checkDie = false;
    }

    /// <summary>
    /// Restarts movement and firing for a freshly enabled ship. pathindex selects a waypoint array
    /// in ManagerController.Instance.VPath, and duration is the seconds for one pass. The boss test
    /// reads SpawnEnemyPath.Ins._value at call time rather than index, so call this while _value
    /// still holds this ship's kind.
    /// </summary>
    public void DiChuyen(Vector3 enPost, int pathindex, float duration)
    {
        // Kills tweens left from the previous use, so two paths never drive the same transform.
        _trans.DOKill();
        // Snaps to the path's first waypoint so the tween begins at its start, not where the
        // pooled ship last stopped.
        _trans.position = ManagerController.Instance.VPath[pathindex][0];
        // Boss kinds take the entry path first, then switch to a looping patrol. Normal
        // enemies start firing at once and fly the path a single time.
        if(SpawnEnemyPath.Ins._value==6|| SpawnEnemyPath.Ins._value == 7|| SpawnEnemyPath.Ins._value == 8|| SpawnEnemyPath.Ins._value == 9 || SpawnEnemyPath.Ins._value == 11 || SpawnEnemyPath.Ins._value == 12)
        {

           
                // Drops any firing schedule so the boss stays silent during its entry.
                CancelInvoke("SpawnDanEnemy");
                // One pass of the entry path with Catmull-Rom smoothing; the OnComplete callback
                // runs once, when that pass ends.
                _trans.DOPath(ManagerController.Instance.VPath[pathindex], duration, PathType.CatmullRom, PathMode.Full3D, 1).OnComplete(() =>
                {
                    // The collider is switched on here, after the entry; its state before this
                    // point is set outside this method.
                    GetComponent<PolygonCollider2D>().enabled = true;
                    // Random.Range with ints excludes the top value, so the patrol path is one of
                    // indices 10 to 15. Each lap takes 10 seconds and repeats without end until
                    // DOKill runs in DiChuyen or EnemyDie.
                    _trans.DOPath(ManagerController.Instance.VPath[Random.Range(10, 16)], 10, PathType.CatmullRom, PathMode.Full3D, -1).SetLoops(-1);
                    // Shows the boss health bar and the player's bullet object once the boss has
                    // arrived.
                    ManagerController.Instance.thanhmauBoss.SetActive(true);
                    PlayerControler.Ins.bullet.SetActive(true);
                    // Boss fire starts 1 s after the entry ends. The interval is drawn once here
                    // and then fixed; for example, a draw of 1.7 s at level 4 means a volley every
                    // 1.7 s. Levels 11–30 all use 1–1.5 s, and a level above 30 schedules no fire.
                    if (PlayerPrefs.GetInt("levelgame") <= 5)
                    {
                        InvokeRepeating("SpawnDanEnemy", 1, Random.Range(1.5f,2f));
                    }
                    else if (PlayerPrefs.GetInt("levelgame") > 5 && PlayerPrefs.GetInt("levelgame") <= 10)
                    {
                        InvokeRepeating("SpawnDanEnemy", 1, Random.Range(1, 2f));
                    }
                    else if (PlayerPrefs.GetInt("levelgame") >10 && PlayerPrefs.GetInt("levelgame") <= 20)
                    {
                        InvokeRepeating("SpawnDanEnemy", 1, Random.Range(1, 1.5f));
                    }
                    else if (PlayerPrefs.GetInt("levelgame") >20 && PlayerPrefs.GetInt("levelgame") <= 25)
                    {
                        InvokeRepeating("SpawnDanEnemy", 1, Random.Range(1, 1.5f));
                    }
                    else if (PlayerPrefs.GetInt("levelgame") >25 && PlayerPrefs.GetInt("levelgame") <= 30)
                    {
                        InvokeRepeating("SpawnDanEnemy", 1, Random.Range(1, 1.5f));
                    }




                });
            

            
        }
        else
        {

            // Normal enemies wait 1–2.5 s before the first volley, and the gap shrinks with level,
            // from 3–4 s at levels 1–5 to 1.5–2 s at 26–30. Above level 30 none of these branches
            // runs and the ship does not fire.
            if (PlayerPrefs.GetInt("levelgame") <= 5)
            {
                InvokeRepeating("SpawnDanEnemy", Random.Range(1, 2.5f), Random.Range(3,4f));
            }
            else if (PlayerPrefs.GetInt("levelgame") > 5&& PlayerPrefs.GetInt("levelgame") <= 10)
            {
                InvokeRepeating("SpawnDanEnemy", Random.Range(1, 2.5f), Random.Range(3, 3.5f));
            }
            else if (PlayerPrefs.GetInt("levelgame") > 10 && PlayerPrefs.GetInt("levelgame") <= 20)
            {
                InvokeRepeating("SpawnDanEnemy", Random.Range(1, 2.5f), Random.Range(2.5f, 3f));
            }
            else if (PlayerPrefs.GetInt("levelgame") > 20 && PlayerPrefs.GetInt("levelgame") <= 25)
            {
                InvokeRepeating("SpawnDanEnemy", Random.Range(1, 2.5f), Random.Range(2, 2.5f));
            }
            else if (PlayerPrefs.GetInt("levelgame") > 25 && PlayerPrefs.GetInt("levelgame") <= 30)
            {
                InvokeRepeating("SpawnDanEnemy", Random.Range(1, 2.5f), Random.Range(1.5f,2));
            }

            // Flies the path once. The completion callback is empty, so the ship stays at the last
            // waypoint while its fire schedule keeps running.
            _trans.DOPath(ManagerController.Instance.VPath[pathindex], duration, PathType.CatmullRom, PathMode.Full3D, 1)
                .OnComplete(() =>
            {


            });
        }
    }
    /// <summary>
    /// Invoked repeatedly through InvokeRepeating. Picks one bullet prefab and one pattern for this
    /// volley and starts that pattern as a coroutine, which then reads _danSpawn and _pos.
    /// </summary>
    public void SpawnDanEnemy()
    {
        // Skips any call arriving while the ship is inactive in the hierarchy, where Unity refuses
        // to start a coroutine.
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }
        // One firing sound per volley, whatever the pattern.
        SoundController.Instance.PlaySoundEffect(Sounds.Danenemy);
        // c is 0–9, so prefab 2 is chosen when c is 0, 1 or 2, a 30% chance; otherwise
        // RandomRange(0, 2) gives 0 or 1, 35% each.
        int c = Random.Range(0, 10);
        if (c <=2)
        {
            danrandom = 2;
        }
        else
        {
            danrandom = Random.RandomRange(0, 2);
        }
        // Snapshot of the ship's position; patterns that do not reread it fire from this point.
        _pos = _trans.position;
        // The whole volley uses this one prefab.
        _danSpawn = DanEnemy[danrandom];
        // t is 0–9 and is split into the pattern odds below.
        int t = Random.Range(0, 10);
        // index is the enemy kind captured in OnEnable, so the pattern set follows the kind, and
        // bosses use kinds 6 to 12. An index not listed, such as 0, fires nothing.
        if (index == 6)
        {
            // Kind 6: t 0–3 (40%) gives the dense fan, 4–6 (30%) the twin slanted columns, and 7–9
            // (30%) the three-way spread.
            if (t <= 3)
            {
                StartCoroutine(dantoaBoss());
            }
            else if (t > 3 && t <= 6)
            {
                StartCoroutine(dancheo());
            }
            else 
            {
                StartCoroutine(danchumEnemy());
            }
        }
         else  if (index == 8)
            {
            // Kind 8: t 0–1 goes to dancheo and 4–6 to danchumBoss; t of 2, 3 or 7–9 falls to the
            // else, so danthoiBoss fires half the time.
            if (t <2)
            {
                StartCoroutine(dancheo());
            }
            else if (t > 3 && t <= 6)
            {
                StartCoroutine(danchumBoss());
            }
            else 
            {
                StartCoroutine(danthoiBoss());
            }
        }
        else if (index == 9)
        {
            // Kind 9: t 0–1 starts both sweeps together for a crossing pattern, 4–6 gives
            // dantoaBoss, and 2, 3 or 7–9 give dansoleBoss.
            if (t <= 1)
            {
                StartCoroutine(danwavephai());
                StartCoroutine(danwavetrai());
            }
            else if (t > 3 && t <=6)
            {
                StartCoroutine(dantoaBoss());
            }
            else
            {
                StartCoroutine(dansoleBoss());
            }
        }
        else if (index == 12)
        {
            // Kind 12: t 0–2 fires two full rings, 4–6 a five-shot burst, and 3 or 7–9 the spiral.
            if (t <= 2)
            {
                StartCoroutine(dantoalienthanhBoss());
            }
            else if (t > 3 && t <= 6)
            {
                StartCoroutine(danlienthanhEnemy());
            }
            else
            {
                StartCoroutine(danxoanocBoss());
            }
        }
        else if (index == 7 || index == 11)
        {
             // Kinds 7 and 11: t of 1 (10%) gives the turning rings, 2–3 (20%) the fan, and 0 or
             // 4–9 (70%) the burst.
             if (t == 1)
            {
                StartCoroutine(danhoathiBoss());
            }
            else if (t >= 2 && t < 4)
            {
                StartCoroutine(dantoaBoss());
            }
            else
            {
                StartCoroutine(danlienthanhEnemy());
            }
        }
        else if (index == 1)
        {
             // Kinds 1 and 2 share their odds: t of 1 gives a ring, 2–3 a forward arrow, and the
             // rest (60%) a three-way spread.
             if (t == 1)
            {
                StartCoroutine(dantoaEnemy());
            }
            else if (t >= 2 && t < 4)
            {
                StartCoroutine(danthangEnemy());
            }
            else
            {
                StartCoroutine(danchumEnemy());
            }
        }
        else if (index == 2)
        {
            if (t == 1)
            {
                StartCoroutine(dantoaEnemy());
            }
            else if (t >= 2 && t < 4)
            {
                StartCoroutine(danthangEnemy());
            }
            else
            {
                StartCoroutine(danchumEnemy());
            }
        }
        else if (index == 3)
        {
            // Kind 3 swaps the last two: 2–3 give the spread, and 0 or 4–9 give the arrow.
            if (t == 1)
            {
                StartCoroutine(dantoaEnemy());
            }
            else if (t >= 2 && t < 4)
            {
                StartCoroutine(danchumEnemy());
            }
            else
            {
                StartCoroutine(danthangEnemy());
            }
        }
        else if (index == 4||index==5|| index == 10|| index == 13)
        {
            // Here t 2–4 widens the spread to 30%, and 0 or 5–9 fire the arrow.
            if (t == 1)
            {
                StartCoroutine(dantoaEnemy());
            }
            else if (t >= 2 && t <= 4)
            {
                StartCoroutine(danchumEnemy());
            }
            else
            {
                StartCoroutine(danthangEnemy());
            }
        }
    }
    /// <summary>
    /// Unity accepts a coroutine for this message, which lets the hit flash wait 0.15 s in place.
    /// Only colliders tagged BulletPlayer have any effect.
    /// </summary>
    IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag=="BulletPlayer")
        {
            // Impact effect just above the bullet, after which the bullet is handed back to its
            // pool.
            ManagerController.Instance.ExplosionDan.Spawn(other.transform.position+new Vector3(0,0.2f,0),
                other.transform.rotation);
            other.Recycle();
            _render.color = vaChamColor;
            // Damage is applied before the wait, so a killing hit takes effect at once.
            TruMau();
            yield return new WaitForSeconds(0.15f);
            // When hits overlap, the first flash to finish its wait clears the tint, even if a
            // later hit is still waiting.
            _render.color = Color.white;
        }
    }
    /// <summary>
    /// Current health; refilled in OnEnable and lowered only in TruMau.
    /// </summary>
    float healthEnemy;
    /// <summary>
    /// Damage is applied while health is above zero, and the hit that takes it to zero or below
    /// calls EnemyDie. Example: 200 health and 100 damage per shot gives 100, then 0 and death.
    /// </summary>
    private void TruMau()
    {
        // Kinds 6, 7, 8, 9, 11 and 12 are the boss kinds used in OnEnable and DiChuyen. Only
        // these update the boss health bar, and adding a boss kind means changing all three
        // lists. index is this ship's own kind, captured in OnEnable.
        if (index == 6 || index == 7 || index == 8 || index == 9 || index == 11 || index == 12)
        {
            if (healthEnemy > 0)
            {
                // Damage per hit is the shared DanControler.Instance.scoreDan, not a value carried
                // by the bullet that hit.
                healthEnemy -= DanControler.Instance.scoreDan;
               
                // Fraction of full health for the bar. For example, one 100-point hit on a 7000
                // boss gives 6900 / 7000 ≈ 0.986.
                setHealthBar(healthEnemy / max_healthEnemy);
            }
            if (healthEnemy <= 0)
            {
                // Spawns a non-pooled explosion at the ship, then sets health to zero before
                // EnemyDie recycles the ship.
                Instantiate(ExplosionEnemy, _trans.position, transform.rotation);
                healthEnemy = 0;
                EnemyDie();
            }
        }
        else
        {
            // Same damage and death rule as the boss branch, without touching the boss bar.
            if (healthEnemy > 0)
            {
                healthEnemy -= DanControler.Instance.scoreDan;
            }
            if (healthEnemy <= 0)
            {
                Instantiate(ExplosionEnemy, _trans.position, transform.rotation);
                healthEnemy = 0;
                EnemyDie();
            }
        }
    }
    /// <summary>
    /// Looks the bar up by name on every call. GameObject.Find returns only active objects, so an
    /// active object named healthBarBoss carrying an Image must exist whenever a boss takes damage.
    /// </summary>
    public void setHealthBar(float myHealth)
    {
        GameObject.Find("healthBarBoss").GetComponent<Image>().fillAmount = myHealth;
    }
    /// <summary>
    /// Takes the ship out of play: stops its tweens, updates the spawner counters, drops an item,
    /// awards ScoreValue and checks for a win, then cancels firing and returns the object to the
    /// pool.
    /// </summary>
    public void EnemyDie()
    {
        transform.DOKill();
        SoundController.Instance.PlaySoundEffect(Sounds.enemydie);
        // Both counters drop by one per death, and the win test below needs both at or below zero.
        SpawnEnemyPath.Ins.dem--;
        SpawnEnemyPath.Ins.tong--;
        // The item drop uses this ship's transform, so it happens before recycling.
        ManagerController.Instance.SpawnItemVatPham(transform);
        PlayerControler.Ins.ScorePlayer += ScoreValue;
        healthBar.Instance.ShowDiem();
        // The test runs after this ship's own decrements, so the death of the last counted ship is
        // the one that triggers the win.
        if (SpawnEnemyPath.Ins.tong <= 0 && SpawnEnemyPath.Ins.dem <= 0)
        {
            ManagerController.Instance.ShowWin();
        }
        // Cancelled before recycling so no fire schedule carries into the next use of this pooled
        // ship; DiChuyen schedules fire afresh.
        CancelInvoke("SpawnDanEnemy");
        gameObject.Recycle();
      
        
    }
    
    #region ENEMYSHIP

    /// <summary>
    /// Twelve bullets at once. Six are left of the ship, turned +20°, and six are right, turned
    /// −20°. Each side has two diagonal lines of three, stepping 0.1 outward for each 0.2 upward,
    /// with the inner line starting 0.3 from centre and the outer 0.8. Rereads the position first;
    /// nothing follows the closing wait.
    /// </summary>
    IEnumerator dancheo()
    {
        _pos = _trans.position;
        _danSpawn.Spawn(_pos + new Vector3(-0.5f, 0.6f), Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos + new Vector3(-0.4f, 0.4f), Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos + new Vector3(-0.3f, 0.2f), Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos + new Vector3(-1f, 0.6f), Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos + new Vector3(-0.9f, 0.4f), Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos + new Vector3(-0.8f, 0.2f), Quaternion.Euler(0, 0, 20));

        _danSpawn.Spawn(_pos + new Vector3(0.5f, 0.6f), Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos + new Vector3(0.4f, 0.4f), Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos + new Vector3(0.3f, 0.2f), Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos + new Vector3(1f, 0.6f), Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos + new Vector3(0.9f, 0.4f), Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos + new Vector3(0.8f, 0.2f), Quaternion.Euler(0, 0, -20));
        yield return new WaitForSeconds(0.1f);
    }
    /// <summary>
    /// Thirteen single shots 0.05 s apart, sweeping from +60° to −60° in 10° steps, about 0.65 s in
    /// all; the centre shot uses the ship's own rotation. Each shot starts 0.1 above the shared
    /// _pos rather than the live position, so the sweep does not follow the ship.
    /// </summary>
    IEnumerator danwavetrai()
    {
   


        _danSpawn.Spawn(_pos+new Vector3(0,0.1f), Quaternion.Euler(0, 0, 60));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 50));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 40));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 30));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 20));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 10));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), transform.rotation);
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -10));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -20));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -30));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -40));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -50));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -60));
        yield return new WaitForSeconds(0.05f);
    }
    /// <summary>
    /// Mirror of danwavetrai, sweeping −60° to +60°. Started together with it for kind 9, the two
    /// sweeps meet at the centre shot on the same step.
    /// </summary>
    IEnumerator danwavephai()
    {
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -60));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -50));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -40));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -30));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -20));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, -10));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), transform.rotation);
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 10));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 20));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 30));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 40));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 50));
        yield return new WaitForSeconds(0.05f);
        _danSpawn.Spawn(_pos + new Vector3(0, 0.1f), Quaternion.Euler(0, 0, 60));
        yield return new WaitForSeconds(0.05f);
    }
    /// <summary>
    /// Eighteen bullets at once, 20° apart from 180° round to −160°, a full ring with the ship's
    /// rotation standing in for 0°.
    /// </summary>
    IEnumerator dantoaEnemy()
    {
        _pos = transform.position;
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 180));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 160));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 140));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 120));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 100));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos, transform.rotation);
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -100));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -120));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -140));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -160));
        yield return new WaitForSeconds(0.1f);
    }
    #endregion
    #region BOSS 1
    /// <summary>
    /// A full ring of 36 bullets, 10° apart from 180° to −170°, all at once. The outer 17 come from
    /// DanEnemy[danrandom] at the live position and the middle 19 from _danSpawn at _pos; when
    /// started by SpawnDanEnemy, these are the same prefab and point, set just before.
    /// </summary>
    IEnumerator dantoaBoss()
    {
        _pos = _trans.position;
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 180));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 170));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 160));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 150));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 140));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 130));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 120));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 110));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, 100));

        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 90));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 70));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 50));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 30));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 10));
        _danSpawn.Spawn(_pos, transform.rotation);
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -10));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -30));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -50));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -70));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -90));




        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -100));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -110));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -120));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -130));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -140));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -150));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -160));
        DanEnemy[danrandom].Spawn(_trans.position, Quaternion.Euler(0, 0, -170));
        yield return new WaitForSeconds(0.1f);
    }
    #endregion
    #region BOSS2
    /// <summary>
    /// Two rings of 36 bullets, 10° apart, 0.15 s between them. _pos is reread before the second
    /// ring, so that ring comes from where the ship has moved to.
    /// </summary>
    IEnumerator dantoalienthanhBoss()
    {
        _pos = _trans.position;
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 180));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 170));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 160));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 150));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 140));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 130));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 120));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 110));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 100));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 90));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 70));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 50));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 30));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 10));
        _danSpawn.Spawn(_pos, transform.rotation);
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -10));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -30));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -50));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -70));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -90));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -100));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -110));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -120));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -130));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -140));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -150));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -160));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -170));
        yield return new WaitForSeconds(0.15f);
        _pos = _trans.position;
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 180));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 170));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 160));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 150));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 140));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 130));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 120));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 110));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 100));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 90));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 70));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 50));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 30));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 10));
        _danSpawn.Spawn(_pos, transform.rotation);
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -10));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -30));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -50));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -60));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -70));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -80));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -90));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -100));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -110));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -120));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -130));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -140));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -150));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -160));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -170));
        yield return new WaitForSeconds(0.15f);
    }
    /// <summary>
    /// A spiral of one bullet per step, turning 10° at a time from 180° to −180° and then again, 74
    /// shots. A WaitForSeconds this small resumes no earlier than the next frame, so the spiral's
    /// pace follows the frame rate, roughly 74 frames. Each shot reads the live position, so the
    /// spiral trails the moving ship.
    /// </summary>
    IEnumerator danxoanocBoss()
    {
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 180));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 170));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 160));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 150));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 140));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 130));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 120));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 110));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 100));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 90));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 80));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 70));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 60));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 50));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 40));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 30));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 20));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 10));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, transform.rotation);
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -10));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -20));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -30));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -40));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -50));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -60));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -70));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -80));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -90));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -100));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -110));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -120));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -130));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -140));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -150));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -160));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -170));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -180));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 180));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 170));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 160));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 150));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 140));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 130));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 120));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 110));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 100));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 90));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 80));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 70));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 60));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 50));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 40));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 30));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 20));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 10));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, transform.rotation);
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -10));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -20));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -30));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -40));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -50));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -60));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -70));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -80));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -90));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -100));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -110));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -120));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -130));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -140));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -150));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -160));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -170));
        yield return new WaitForSeconds(0.000000000000001f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -180));
        yield return new WaitForSeconds(0.000000000000001f);
    }
    #endregion
    #region BOSS3
    /// <summary>
    /// Five bullets at once in a forward arrow: one at the ship's point, plus pairs 0.1 and 0.2 to
    /// each side raised by the same amount, all at the ship's rotation.
    /// </summary>
    IEnumerator danthangEnemy()
    {
        _pos = _trans.position;
        _danSpawn.Spawn(_pos, _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.1f, 0.1f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.1f, 0.1f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.2f, 0.2f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.2f, 0.2f), _trans.rotation);
        yield return new WaitForSeconds(0.1f);
    }
    /// <summary>
    /// Five shots from the live position, 0.2 s apart, about 0.8 s in all, each at the ship's
    /// rotation; no wait follows the last shot.
    /// </summary>
    IEnumerator danlienthanhEnemy()
    {
        _danSpawn.Spawn(_trans.position, _trans.rotation);
        yield return new WaitForSeconds(0.2f);
        _danSpawn.Spawn(_trans.position, _trans.rotation);
        yield return new WaitForSeconds(0.2f);
        _danSpawn.Spawn(_trans.position, _trans.rotation);
        yield return new WaitForSeconds(0.2f);
        _danSpawn.Spawn(_trans.position, _trans.rotation);
        yield return new WaitForSeconds(0.2f);
        _danSpawn.Spawn(_trans.position, _trans.rotation);
    }
    /// <summary>
    /// Three bullets: one straight along the ship's rotation and two at ±40°.
    /// </summary>
    IEnumerator danchumEnemy()
    {
        _pos = _trans.position;
        _danSpawn.Spawn(_pos, _trans.rotation);
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -40));
        yield return new WaitForSeconds(0.1f);
    }
    #endregion
    #region BOSS4
    /// <summary>
    /// Five bullets fanned at 0°, ±20° and ±40°; the centre one uses the ship's rotation.
    /// </summary>
    IEnumerator danchumBoss()
    {
        _pos = _trans.position;
        _danSpawn.Spawn(_pos, _trans.rotation);
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_pos, Quaternion.Euler(0, 0, -40));
        yield return new WaitForSeconds(0.1f);
    }
    #endregion
    #region BOSS5
    /// <summary>
    /// Nine bullets in a block below _pos, which this pattern does not refresh. Rows sit at −0.5,
    /// −1 and −1.5, with x at ±0.3 and ±0.9 in the top row, 0 and ±0.6 in the middle and ±0.3 at
    /// the bottom. Bullets on the right turn +5°, those on the left −5°, and the centre one 0°.
    /// </summary>
    IEnumerator dansoleBoss()
    {
        _danSpawn.Spawn(_pos + new Vector3(-0.3f, -0.5f), Quaternion.Euler(0, 0, -5));
        _danSpawn.Spawn(_pos + new Vector3(0.3f, -0.5f), Quaternion.Euler(0, 0, 5));

        _danSpawn.Spawn(_pos + new Vector3(-0.9f, -0.5f), Quaternion.Euler(0, 0, -5));
        _danSpawn.Spawn(_pos + new Vector3(0.9f, -0.5f), Quaternion.Euler(0, 0, 5));

        _danSpawn.Spawn(_pos + new Vector3(0.6f, -1f), Quaternion.Euler(0, 0, 5));
        _danSpawn.Spawn(_pos + new Vector3(-0.6f, -1f), Quaternion.Euler(0, 0, -5));

        _danSpawn.Spawn(_pos + new Vector3(0f, -1f), Quaternion.Euler(0, 0, 0));

        _danSpawn.Spawn(_pos + new Vector3(0.3f, -1.5f), Quaternion.Euler(0, 0, 5));
        _danSpawn.Spawn(_pos + new Vector3(-0.3f, -1.5f), Quaternion.Euler(0, 0, -5));
        yield return new WaitForSeconds(0.1f);
    }
    /// <summary>
    /// Twenty-four bullets in three clusters of eight, all at the ship's rotation: one cluster
    /// centred about 0.9 below the ship, and two mirrored around x ±0.74, y −0.65.
    /// </summary>
    IEnumerator danthoiBoss()
    {
        _pos = _trans.position;
        _danSpawn.Spawn(_pos + new Vector3(0f, -0.5f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.1f, -0.7f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.2f, -0.9f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.2f, -0.9f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.1f, -1.1f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0f, -1.3f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.1f, -1.1f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.1f, -0.7f), _trans.rotation);

        _danSpawn.Spawn(_pos + new Vector3(-0.74f, -1.05f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.64f, -0.45f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.94f, -0.65f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.64f, -0.85f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.84f, -0.85f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.84f, -0.45f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.54f, -0.65f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(-0.74f, -0.25f), _trans.rotation);

        _danSpawn.Spawn(_pos + new Vector3(0.74f, -1.05f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.64f, -0.45f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.94f, -0.65f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.64f, -0.85f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.84f, -0.85f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.84f, -0.45f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.54f, -0.65f), _trans.rotation);
        _danSpawn.Spawn(_pos + new Vector3(0.74f, -0.25f), _trans.rotation);
        yield return new WaitForSeconds(0.1f);
    }

    #endregion
    #region BOSS6
    /// <summary>
    /// Eight rings of nine bullets, each read from the live position. Within a ring, bullets sit
    /// 40° apart. The start angle drops 10° per ring from 180° to 150°, the 150° set repeats after
    /// a 0.3 s pause, and then it climbs back to 180°, so the rings seem to turn one way and back.
    /// The first three pauses are 0.1 s and the last three 0.15 s.
    /// </summary>
    IEnumerator danhoathiBoss()
    {
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 180));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 140));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 100));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 60));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -60));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -100));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -140));
        yield return new WaitForSeconds(0.1f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 170));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 130));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 90));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 50));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 10));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -30));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -70));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -110));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -150));
        yield return new WaitForSeconds(0.1f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 160));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 120));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 80));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 0));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -40));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -80));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -120));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -160));
        yield return new WaitForSeconds(0.1f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 150));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 110));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 70));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 30));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -10));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -50));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -90));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -130));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -170));
        yield return new WaitForSeconds(0.3f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 150));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 110));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 70));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 30));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -10));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -50));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -90));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -130));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -170));
        yield return new WaitForSeconds(0.1f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 160));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 120));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 80));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 40));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 0));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -40));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -80));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -120));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -140));
        yield return new WaitForSeconds(0.15f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 170));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 130));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 90));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 50));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 10));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -30));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -70));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -110));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -150));
        yield return new WaitForSeconds(0.15f);
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 180));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 140));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 100));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 60));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, 20));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -20));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -60));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -100));
        _danSpawn.Spawn(_trans.position, Quaternion.Euler(0, 0, -140));
        yield return new WaitForSeconds(0.15f);
    }
    #endregion

}
