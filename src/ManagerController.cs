/*
 * Runs one play level. Awake registers Instance, copies each "PathsEnemy" child's DOTweenPath
 * waypoints into VPath, reads "MaxLevel" and "levelgame", and parses that level's data. ShowWin
 * unlocks the next level and schedules popUpWin, which records score, stars, high score and coins,
 * then starts a coroutine for the win popup. isShowWin and isShowGameOver are read by Pause and
 * Pet_Script. The button handlers recycle pooled children before loading another scene.
 */
using DG.Tweening;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class ManagerController : MonoBehaviour
{
    public static ManagerController Instance;
    public List<DOTweenPath> Paths;
    public List<Vector3[]> VPath;
    public bool isShowWin;
    public bool isShowGameOver;
    public List<GameObject> listQuaiPrefab;
    public GameObject popUpWIn;
    public GameObject thanhmauBoss;
    public GameObject ExplosionDan;
    public float cur_Health;
    public Text ScorePlayer;
    public Text HightScore;
    public Text Coin;
    public int maxLevel;
    public int coin;
    public List<GameObject> itemVatPhamDan;
    public GameObject StarDiem;
    public GameObject TangMau;
    public GameObject star1, star2, star3;
    public Transform Trans;
    public GameObject youwon;
    // Use this for initialization
    public void SpawnItemVatPham(Transform _transform)
    {
        // Integer Range excludes 200, giving 0–199: 0–10 item 0, 11–20 item 1, 21–30 item 2, 31–39
        // item 3, 40–99 one star, 100–149 two, 150–189 three, 190–199 TangMau. Example: 125 spawns
        // two stars 0.2 apart.
        int rand = UnityEngine.Random.Range(0, 200);
        if (_transform != null)
        {
            if (rand <= 10) ObjectPoolExtensions.Spawn(itemVatPhamDan[0], _transform.position, _transform.rotation);
            else if (rand > 10 && rand <= 20) ObjectPoolExtensions.Spawn(itemVatPhamDan[1], _transform.position, _transform.rotation);
            else if (rand > 20 && rand <= 30) ObjectPoolExtensions.Spawn(itemVatPhamDan[2], _transform.position, _transform.rotation);
            else if (rand > 30 && rand < 40) ObjectPoolExtensions.Spawn(itemVatPhamDan[3], _transform.position, _transform.rotation);
            else if (rand < 100 && rand >= 40)
            {
                ObjectPoolExtensions.Spawn(StarDiem, _transform.position, _transform.rotation);

            }
            else if (rand >= 100 && rand < 150)
            {
                ObjectPoolExtensions.Spawn(StarDiem, _transform.position + new Vector3(-0.2f, 0), _transform.rotation);
                ObjectPoolExtensions.Spawn(StarDiem, _transform.position + new Vector3(0.2f, 0), _transform.rotation);

            }
            else if (rand >= 150 && rand < 190)
            {
                ObjectPoolExtensions.Spawn(StarDiem, _transform.position + new Vector3(-0.2f, 0), _transform.rotation);
                ObjectPoolExtensions.Spawn(StarDiem, _transform.position + new Vector3(0.2f, 0), _transform.rotation);
                ObjectPoolExtensions.Spawn(StarDiem, _transform.position, Quaternion.identity);
            }
            else if (rand >= 190 && rand < 200) ObjectPoolExtensions.Spawn(TangMau, _transform.position, _transform.rotation);
        }
    }
    
    void Awake()
    {
        Instance = this;
        Trans = transform;
        VPath = new List<Vector3[]>();
        Transform tranPath = GameObject.Find("PathsEnemy").transform;
        foreach (Transform itemPath in tranPath)
        {
            DOTweenPath tweenPath = itemPath.GetComponent<DOTweenPath>();
            Vector3[] vPath = new Vector3[tweenPath.wps.Count];
            for (int j = 0; j < tweenPath.wps.Count; j++)
            {
                vPath[j] = tweenPath.wps[j];
            }
            // VPath holds one point array per path, in child order.
            VPath.Add(vPath);
        }
        maxLevel = PlayerPrefs.GetInt("MaxLevel");
        levelgame = PlayerPrefs.GetInt("levelgame");
        // A missing or zero "levelgame" falls back to 1, so CreatLevelData loads at least
        // "level1".
        levelgame = levelgame > 0 ? levelgame : 1;
        CreatLevelData();
    }
    // Use this for initialization
    void Start()
    {
        isShowWin = false;
        isShowGameOver = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (cur_Health >= 100)
        {
            cur_Health = 100;
        }
    }
    public void btnNextLevel()
    {
        // Example: at level 30 this returns to the map; at 29 it saves 30 and reloads the play
        // scene, whose Awake reads the new value.
        if (PlayerPrefs.GetInt("levelgame") < 30)
        {
            DeleteAllChild();
            SoundController.Instance.PlaySoundEffect(Sounds.button);
            PlayerPrefs.SetInt("levelgame", levelgame += 1);
            Time.timeScale = 1;
            Application.LoadLevel("Lever1");
        }
        else
        {
            Application.LoadLevel("MapLevel");
        }
    }

    public void btnRestartLevel()
    {
        DeleteAllChild();
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        Application.LoadLevel("Lever1");
        Time.timeScale = 1;
    }

    public void btnLoadMapLever()
    {
        DeleteAllChild();
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        Application.LoadLevel("MapLevel");
    }

    public void ShowWin()
    {
        // MaxLevel only grows. Winning level 3 with MaxLevel 7 keeps 7, and winning level 7 raises
        // it to 8, unlocking level 8 on the map.
        if (PlayerPrefs.GetInt("MaxLevel") < levelgame + 1)// levelgame la bien luu so level choi
        {
            PlayerPrefs.SetInt("MaxLevel", levelgame + 1);
        }
        // popUpWin checks isShowGameOver, so a game over within this delay suppresses the win
        // screen.
        Invoke("popUpWin", 1.5f);
    }
    void popUpWin()
    {
        if (isShowGameOver == false)
        {
            isShowWin = true;

            ScorePlayer.text = PlayerControler.Ins.ScorePlayer.ToString();
            PlayerPrefs.SetInt("ScoreLevel" + levelgame, Math.Max(PlayerPrefs.GetInt("ScoreLevel" + levelgame), PlayerControler.Ins.ScorePlayer));

            // The list is indexed by levelgame - 1, so it needs an entry per level; the map screen
            // creates one per level item.
            List<LevelInfor> levelInfors = ReadWriteFile.ReadList<List<LevelInfor>>("score");

            // Below 500 no star is shown and NumStar is left as saved. 500–699 gives 1, 700–1800
            // gives 2, above 1800 gives 3. For example, 1800 earns 2 and 1801 earns 3. NumStar
            // keeps the best count, as "ScoreLevel" keeps the best score.
            if (PlayerControler.Ins.ScorePlayer >= 500 && PlayerControler.Ins.ScorePlayer < 700)
            {
                levelInfors[levelgame - 1].NumStar = Math.Max(levelInfors[levelgame - 1].NumStar, 1);
                star1.SetActive(true);
            }
            else if (PlayerControler.Ins.ScorePlayer >= 700 && PlayerControler.Ins.ScorePlayer <= 1800)
            {
                levelInfors[levelgame - 1].NumStar = Math.Max(levelInfors[levelgame - 1].NumStar, 2);
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else if (PlayerControler.Ins.ScorePlayer > 1800)
            {
                levelInfors[levelgame - 1].NumStar = Math.Max(levelInfors[levelgame - 1].NumStar, 3);
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                print("abcdef");
            }
            ReadWriteFile.SaveList<List<LevelInfor>>(levelInfors, "score");
            if (PlayerControler.Ins.ScorePlayer > PlayerPrefs.GetInt("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", PlayerControler.Ins.ScorePlayer);
            }
            HightScore.text = PlayerPrefs.GetInt("HighScore").ToString();
            // Coins are half the score by integer division, e.g. 1501 gives 750, added to the
            // "Money" that the upgrade screen spends.
            coin = PlayerControler.Ins.ScorePlayer / 2;
            Coin.text = coin.ToString();
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")+coin);
            StartCoroutine(showpopup());     
        }
    }
    private IEnumerator showpopup()
    {
        youwon.SetActive(true);
        // WaitForSeconds uses scaled time, so this wait holds while timeScale is 0.
        yield return new WaitForSeconds(3);
        popUpWIn.SetActive(true);
        youwon.SetActive(false);
        ManagerAds.ShowAdmobFull();
    }


    public List<List<int>> listInt;
    public List<List<int>> listTurn;
    public int levelgame = 1;

    public void CreatLevelData()
    {
        listInt = new List<List<int>>();

        TextAsset textAsset = Resources.Load("level" + levelgame) as TextAsset;
        // Example: "1,2,3-4,5" becomes rows [1,2,3] and [4,5].
        string[] array = textAsset.text.Split('-');
        foreach (var item in array)
        {
            string[] row = item.Split(',');
            List<int> newLine = new List<int>();
            foreach (string value in row)
            {
                newLine.Add(Convert.ToInt32(value));
            }
            listInt.Add(newLine);
        }
    }
	public void DeleteAllChild()
	{
		int count = Trans.childCount;
		for (int i = 0; i < count; i++)
		{
			// Each removed child leaves Trans and shifts the rest down, so taking child 0 a fixed
			// number of times visits every one.
			Transform child = Trans.GetChild(0);
			child.SetParent(null);
			child.Recycle();
		}
	}
}
