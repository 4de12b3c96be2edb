using UnityEngine;
using UnityEngine.UI;

public class levelitem : MonoBehaviour
{
	// Use this for initialization

    public static GameObject Ins;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject box;
  
    int MaxLevel;
    public int num;
    void Awake()
    {
        
    }

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => { itemlevelclick(); });
        num = LevelControler.index;
        MaxLevel = PlayerPrefs.GetInt("MaxLevel");
        int level = System.Convert.ToInt32(name);
        // Stars come from the score under "ScoreLevel" plus this button's level number (its
        // name), e.g. "ScoreLevel3". They are read only when that level is within MaxLevel.
        if (level <= MaxLevel)
        {
            int score = PlayerPrefs.GetInt("ScoreLevel" + level.ToString());// diem  level 
            // 1000 or more shows star3, 300 to 999 shows star2, and 100 to 299 shows star1.
            if (score >= 1000)
            {
                star3.SetActive(true);

            }
            else if (score >= 300 && score < 1000)
            {
                star2.SetActive(true);
                star1.SetActive(false);
            }
            else if (score >= 100 && score < 300)
            {
                star1.SetActive(true);
                star2.SetActive(false);
            }
        }
    }
    

    void itemlevelclick()
    {
        print("click");
        MaxLevel = PlayerPrefs.GetInt("MaxLevel",1);

        // The GameObject name must be the level number, or Convert.ToInt32 throws. MaxLevel
        // defaults to 1.
        if (System.Convert.ToInt32(name) <= MaxLevel)
        {
      
            Time.timeScale = 1;
            SoundController.Instance.PlaySoundEffect(Sounds.button);
            PlayerPrefs.SetInt("statusDan",1);
            // Saves the chosen level for SpawnEnemyPath and loads scene "Lever1".
            PlayerPrefs.SetInt("levelgame", System.Convert.ToInt32(name));
            Application.LoadLevel("Lever1");
        }

    }
}
