/*
 * Runs the player's health, hits, pickups and loss screen. Awake sets a static Instance; Start
 * loads the protect and ulti counts from PlayerPrefs, enables each button only when its count is
 * above 0, shows the level and fills health to max_Health. Every trigger passes through the five
 * PlayerCham checks, which change ManagerController.Instance.cur_Health, the PlayerControler.Ins
 * score and weapon state, and the bar fill. When health drops to 0 or below, or an unshielded
 * player touches Boss_1, it shows the lost popup with score and high score, sets isShowGameOver
 * and destroys the player object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class healthBar : MonoBehaviour
{
    public static healthBar Instance;
    float speed = 3f;
    /// <summary>
    /// Divisor for every fill ratio; Start copies it into the shared cur_Health.
    /// </summary>
    public float max_Health = 100f;
    public int ScoreValueStar = 5;
    public Animator animator;
    public GameObject Bar;
    public Text mangText;
    public Text level;
    public Text ScorePlayer;
    public Text ScorePlayerLost;
    public Text highScore;
    /// <summary>
    /// Last health ratio shown; TangMau also writes it before calling setHealthBar.
    /// </summary>
    public float calhealth;
    public GameObject ExplosionEnemy;
    public GameObject popUpLost;
    public GameObject ExplosionPlayer;
    public GameObject ExplosionStar;
    public GameObject ExplosionItem;
    public GameObject ExplosionDinhDan;
    public GameObject ExplosionLost;

    public GameObject Baoveobj;
    public GameObject player;
    public Text textProtect;
    public Text textUlti;
    /// <summary>
    /// Shield uses left, loaded from and saved back to the Itemprotect key.
    /// </summary>
    public int protect;
    public int ulti;
    /// <summary>
    /// While true, enemy bullets, ships and Boss_1 contacts do nothing; this class only reads it.
    /// </summary>
    public bool statusBaoVe;
    // Use this for initialization


    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
        protect = PlayerPrefs.GetInt("Itemprotect");
        ulti = PlayerPrefs.GetInt("Itemulti");
        textUlti.text = ulti.ToString();
        textProtect.text = protect.ToString();
        // A count of 0 or less, including a missing key, which GetInt reads as 0, disables the
        // Protect button.
        if (protect <= 0)
        {
            GameObject.Find("Protect").GetComponent<Button>().enabled = false;

        }
        else
        {
            GameObject.Find("Protect").GetComponent<Button>().enabled = true;
        }
        if (ulti <= 0)
        {
            GameObject.Find("Ultimate").GetComponent<Button>().enabled = false;
        }
        else
        {
            GameObject.Find("Ultimate").GetComponent<Button>().enabled = true;
        }
        level.text = ManagerController.Instance.levelgame.ToString();
        Baoveobj.SetActive(false);
    
        // Health is refilled each time this component starts.
        ManagerController.Instance.cur_Health = max_Health;
    }


    //hien diem
    public void ShowDiem()
    {
        ScorePlayer.text = PlayerControler.Ins.ScorePlayer.ToString();
    }

    void TruMau()
    {
        // Damage is DanEnemy.Ins.scoreDanEnemy. Example: 100 health and damage 25 leave 75 and a
        // bar fill of 0.75.
        ManagerController.Instance. cur_Health -= DanEnemy.Ins.scoreDanEnemy;
        calhealth = ManagerController.Instance.cur_Health / max_Health;
        setHealthBar(calhealth);
        // At 0 or below this run's score and the saved HighScore fill the lost popup,
        // isShowGameOver is set, ManagerAds.ShowAdmobFull is called and the player object is
        // destroyed.
        if (ManagerController.Instance.cur_Health <= 0)
        {
            ScorePlayerLost.text = PlayerControler.Ins.ScorePlayer.ToString();
            highScore.text = PlayerPrefs.GetInt("HighScore").ToString();
            ManagerController.Instance.isShowGameOver = true;
            ExplosionLost.Spawn();
            popUpLost.SetActive(true);
            ManagerAds.ShowAdmobFull();
            Destroy(player.gameObject);
        }
     
    }
    void TruMauEnem(int scoreEnemy)
    {
        // Damage again comes from DanEnemy.Ins.scoreDanEnemy, and the same loss steps follow at 0
        // or below.
        ManagerController.Instance.cur_Health -= DanEnemy.Ins.scoreDanEnemy;
        calhealth = ManagerController.Instance.cur_Health / max_Health;
        setHealthBar(calhealth);
        if (ManagerController.Instance.cur_Health <= 0)
        {
            ScorePlayerLost.text = PlayerControler.Ins.ScorePlayer.ToString();
            highScore.text = PlayerPrefs.GetInt("HighScore").ToString();
            ManagerController.Instance.isShowGameOver = true;
            ExplosionLost.Spawn();
            popUpLost.SetActive(true);
            ManagerAds.ShowAdmobFull();
            Destroy(player.gameObject);
        }
      
    }
    //update health
    public void setHealthBar(float myHealth)
    {

        // myHealth is a ratio from 0 to 1; Image clamps fillAmount to that range.
        Bar.GetComponent<Image>().fillAmount = myHealth;
    }
    public void setHealthBarDefault()
    {
        // The value 100 is clamped to 1, a full bar.
        Bar.GetComponent<Image>().fillAmount = 100;

    }

    /// <summary>
    /// All five checks run on every trigger, and each one filters by tag.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        PlayerChamEnemy(other);
        PlayerChamBoss(other);
        PlayerChamDanEnemy(other);
        PlayerChamVatPham(other);
        PlayerChamQua(other);
      

    }
    IEnumerator Wait()
    {
        // After a bullet hit, plays player1 and turns this collider off for 5 seconds, so it takes
        // no hits until the player animation and collider come back.
        animator.Play("player1");
        GetComponent<CircleCollider2D>().enabled = false;
        yield return new WaitForSeconds(5f);
        animator.Play("player");
        GetComponent<CircleCollider2D>().enabled = true;
    }
    public void PlayerChamVatPham(Collider2D coll)
    {
        // Item and star pickups are ignored once isShowWin is set.
        if (ManagerController.Instance.isShowWin == false)
        {
            // TangRocket is matched by object name, the others by tag; TangRocket and MangBaove
            // only play ExplosionItem and go back to the pool.
            if (coll.gameObject.name.Contains("TangRocket"))
            {
                Instantiate(ExplosionItem, transform.position, transform.rotation);
                coll.gameObject.Recycle();
            }
          
            if (coll.gameObject.tag == "MangBaove")
            {
                Instantiate(ExplosionItem, transform.position, transform.rotation);
                coll.gameObject.Recycle();

            }           
            if (coll.gameObject.tag == "StarDiem")
            {
                SoundController.Instance.PlaySoundEffect(Sounds.star);
                // Each star adds ScoreValueStar, 5 by default, then refreshes the score text.
                PlayerControler.Ins.ScorePlayer += ScoreValueStar;
              
                Instantiate(ExplosionStar, transform.position, transform.rotation);
                ShowDiem();
                coll.gameObject.Recycle();
            }

        }
    }
    public void PlayerChamQua(Collider2D coll)
    {
        // Unlike the item and bullet checks, this runs even after isShowWin is set.
        if (coll.gameObject.tag == "ItemBullet")
        {
            SoundController.Instance.PlaySoundEffect(Sounds.eat);
            Instantiate(ExplosionItem, transform.position, transform.rotation);
           
            // IDs 0 to 2 pick a weapon: the weapon already held gains 1 status up to 3, while a
            // different ID switches id and keeps status. Example: id 1 at status 2 plus item 1
            // gives status 3; item 0 then gives id 0, status 3.
            if (coll.gameObject.GetComponent<itemDanControl>().ID == 0)
            {
              
                    if (PlayerControler.Ins.id == 0 && PlayerControler.Ins.status < 3)
                    {
                        PlayerControler.Ins.status += 1;
                    }
                    else
                    {
                        PlayerControler.Ins.id = 0;
                    }
               
                
            }
            else if (coll.gameObject.GetComponent<itemDanControl>().ID == 1)
            {
                if (PlayerControler.Ins.id == 1 && PlayerControler.Ins.status < 3)
                {
                    PlayerControler.Ins.status += 1;
                }
                else
                {
                    PlayerControler.Ins.id = 1;
                }
            }
            else if (coll.gameObject.GetComponent<itemDanControl>().ID == 2)
            {
                if (PlayerControler.Ins.id == 2 && PlayerControler.Ins.status < 3)
                {
                    PlayerControler.Ins.status += 1;
                }
                else
                {
                    PlayerControler.Ins.id = 2;
                }
            }
            // A separate if, outside the chain above: ID 3 only raises status by 1 up to 3,
            // whatever weapon is held.
            if (coll.gameObject.GetComponent<itemDanControl>().ID == 3)
            {
                if (PlayerControler.Ins.status <= 2)
                {
                    PlayerControler.Ins.status += 1;
                }
            }
           
            // The item is destroyed, not recycled; itemDanControl also destroys itself on touching
            // the Player tag.
            Destroy(coll.gameObject);
        }
    }

    void PlayerChamDanEnemy(Collider2D other)
    {
        if (ManagerController.Instance.isShowWin == false)
        {
            if (other.gameObject.tag == "DanEnemy")
            {
                // A shielded player leaves the bullet active and takes no damage.
                if (statusBaoVe == false)
                {
                    // Each unshielded hit spawns the impact effect, takes damage, returns the
                    // bullet to the pool, shakes the camera and starts Wait.
                    ExplosionDinhDan.Spawn(transform.position, transform.rotation);
                    TruMau();
                    other.gameObject.Recycle();
                    CameraShake.Ins.shake = 0.05f;
                    StartCoroutine(Wait());

                }
            }
        }
    }
    void PlayerChamBoss(Collider2D other)
    {
        // Boss contact sets the bar to 0 and runs the loss steps at once, without changing
        // cur_Health or calling the ad, even after isShowWin, and resets Time.timeScale to 1.
        if (other.gameObject.tag == "Boss_1")
        {
           
            if (statusBaoVe == false)
            {
          
                CameraShake.Ins.shake = 0.05f;
                setHealthBar(0);
                ScorePlayerLost.text = PlayerControler.Ins.ScorePlayer.ToString();
                highScore.text = PlayerPrefs.GetInt("HighScore").ToString();
                ManagerController.Instance.isShowGameOver = true;         
                ExplosionLost.Spawn();
                popUpLost.SetActive(true);             
                Destroy(player.gameObject);
                Instantiate(ExplosionPlayer, transform.position, transform.rotation);
                Time.timeScale = 1;           
            }
          
        }
    }
    void PlayerChamEnemy(Collider2D other)
    {
        if (ManagerController.Instance.isShowWin == false)
        {
            // A ship contact damages the player, plays ExplosionPlayer and calls the ship's
            // EnemyDie; unlike a bullet hit it does not start Wait.
            if (other.gameObject.tag == "enemyShip")
            {
                if (statusBaoVe == false)
                {
                    CameraShake.Ins.shake = 0.05f;
                    TruMauEnem(other.GetComponent<EnemyShip>().scoreEnemy);
                    Instantiate(ExplosionPlayer, transform.position, transform.rotation);
                    other.GetComponent<EnemyShip>().EnemyDie();                  
                }
            }
        }
    }

    /// <summary>
    /// Uses one shield: the Protect button is disabled when this is the last one, the lowered count
    /// is shown and saved, and ShowKhien runs. Example: 1 becomes 0 and the button turns off.
    /// </summary>
    public void Showprotected()
    {
        if (protect <= 1)
        {
            GameObject.Find("Protect").GetComponent<Button>().enabled = false;
        }

        protect -= 1;
        textProtect.text = protect.ToString();
        PlayerPrefs.SetInt("Itemprotect", protect);
        StartCoroutine(ShowKhien());
    
        
          
        }


    IEnumerator ShowKhien()
    {

        // Shows the shield object and turns this collider off for 5 seconds; statusBaoVe is left
        // unchanged.
        Baoveobj.SetActive(true);
        GetComponent<CircleCollider2D>().enabled = false;
        yield return new WaitForSeconds(5f);
        Baoveobj.SetActive(false);
        GetComponent<CircleCollider2D>().enabled = true;
    }

    void ActivePlayer()
    {
        gameObject.SetActive(true);
        // The player is placed at (0, -2, 0) after it is activated.
        gameObject.transform.position = new Vector3(0, -2f, 0);
    }
    
    
}
