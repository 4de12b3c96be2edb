/*
 * Spawns enemies row by row into a grid from ManagerController.Instance.listInt, whose inner lists
 * hold prefab indices into listQuaiPrefab. Start totals every entry into tong, measures the enemy
 * sprite for grid spacing and calls spawnEnemy2, which starts repeating SpawnEnemy according to
 * the saved levelgame. Update calls SpawnAllEnemy while dem is 0 and rows remain; it loads the row
 * length into NumMaxIndex and dem and starts another SpawnEnemy repeat. SpawnEnemy spawns one
 * enemy per call at _indexTurnEnemy, _indexValue through SpwanEnemy and EnemyPath, and stops every
 * SpawnEnemy invoke once _indexValue reaches the row length.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawnEnemyPath : MonoBehaviour
{
    public static SpawnEnemyPath Ins;
    public GameObject enemy;
    public List<GameObject> listobj;
    public static int Level = 1;

    private float width, height;
    int spawnpathenemy = 0;
    int tocdoenemy;
  
    public int _indexTurnEnemy;
    public int _indexValue;
 
    public int dem;
    public int NumMaxIndex;
    public int tong = 0;
    public int soTurn;
    public int _value;

    void Awake()
    {
        Ins = this;
    }

    void Start()
    {
       
    
        foreach (var item in ManagerController.Instance.listInt)
        {
            
            tong += item.Count;

        }
       
        width=enemy.GetComponent<SpriteRenderer>().sprite.bounds.size.x;
        // Rows are spaced by the sprite height plus 0.2 units; columns by the sprite width with no
        // gap.
        height = enemy.GetComponent<SpriteRenderer>().sprite.bounds.size.y+0.2f;
      
        spawnEnemy2();
    }

    public void spawnEnemy2()
    {
        // Every range from 1 to 30 starts the same SpawnEnemy repeat (0.5 s delay, then every 0.3
        // s) with tocdoenemy 6; only levels 11 to 15 also fire DanEnemy every second from 2 s. A
        // level of 0 or less falls in this first branch, and above 30 starts nothing.
        if (PlayerPrefs.GetInt("levelgame")<=5)
        {
            tocdoenemy = 6;
    
            InvokeRepeating("SpawnEnemy", 0.5f, 0.3f);

          
        }

        if (PlayerPrefs.GetInt("levelgame") <=10 && PlayerPrefs.GetInt("levelgame") >5)
        {
            tocdoenemy = 6;
   
            InvokeRepeating("SpawnEnemy", 0.5f, 0.3f);
        
            
        }

        if (PlayerPrefs.GetInt("levelgame") > 10 && PlayerPrefs.GetInt("levelgame") <= 15)
        {
            tocdoenemy = 6;
            InvokeRepeating("SpawnEnemy", 0.5f, 0.3f);
            InvokeRepeating("DanEnemy", 2f, 1f);
         
        }

        if (PlayerPrefs.GetInt("levelgame") > 15 && PlayerPrefs.GetInt("levelgame") <= 20)
        {
            tocdoenemy = 6;
            InvokeRepeating("SpawnEnemy", 0.5f, 0.3f);
        }

        if (PlayerPrefs.GetInt("levelgame") > 20 && PlayerPrefs.GetInt("levelgame") <= 25)
        {
            tocdoenemy = 6;
        
            InvokeRepeating("SpawnEnemy", 0.5f, 0.3f);
        }

        if (PlayerPrefs.GetInt("levelgame") > 25 && PlayerPrefs.GetInt("levelgame") <= 30)
        {
            tocdoenemy = 6;
        
            InvokeRepeating("SpawnEnemy", 0.5f, 0.3f);
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (dem == 0 && _indexTurnEnemy <ManagerController.Instance.listInt.Count)
        {
            SpawnAllEnemy();

        }else if(tong<=0)
        {
            CancelInvoke("SpawnEnemy");
        }
    }

   
    public void SpawnAllEnemy()
    {
        
        if (_indexTurnEnemy < ManagerController.Instance.listInt.Count)
        {
         
            // dem takes the row length, so Update stops calling SpawnAllEnemy until SpawnEnemy's
            // else branch sets it back to 0.
            NumMaxIndex = ManagerController.Instance.listInt[_indexTurnEnemy ].Count ;
            dem = NumMaxIndex;
           InvokeRepeating("SpawnEnemy", 0.5f, 1f);
        }
        else
        {
            CancelInvoke("SpawnEnemy");
        
        }
      
    }

    public void SpawnEnemy()
    {
        soTurn = ManagerController.Instance.listInt.Count - 1;
        // Example: with a row of 3, calls spawn indices 0, 1 and 2; after the third, _indexValue
        // is 3, equal to NumMaxIndex, so the check below cancels.
        if ( _indexValue < NumMaxIndex && _indexTurnEnemy <=soTurn )
        {
            SpwanEnemy();
            _indexValue += 1;
          
          
        }
        else
        {
            // Resets the column and moves to the next row; dem 0 lets Update call SpawnAllEnemy
            // for it.
            _indexValue = 0;
            _indexTurnEnemy += 1;
            dem = 0;
  
         

        }
        if (_indexValue == NumMaxIndex)
        {
            
            // CancelInvoke by name stops every pending SpawnEnemy repeat, both the one from
            // spawnEnemy2 and the one from SpawnAllEnemy.
            CancelInvoke("SpawnEnemy");
           
        }
     
    }

    public void SpwanEnemy()
    {
      
        _value = ManagerController.Instance.listInt[_indexTurnEnemy][ _indexValue];
       
      
        // Prefab indices 6, 7, 8, 9, 11 and 12 force path 3 with duration 4 and hide the player's
        // bullet object; tocdoenemy stays 4 for later spawns, as only spawnEnemy2 sets it back to
        // 6.
        if (_value==6||_value==7||_value==8||_value==9||_value==11||_value==12)
        {
            spawnpathenemy = 3;
            tocdoenemy = 4;
            PlayerControler.Ins.bullet.SetActive(false);
        }
        else if (spawnpathenemy == PlayerPrefs.GetInt("path"))
        {
            // Otherwise a path equal to the one saved by the previous spawn moves on by one, and
            // path 8 is replaced by a random path 0 to 6, since the integer Random.Range excludes
            // its maximum.
            if (spawnpathenemy != 8)
            {
                spawnpathenemy += 1;
            }
            else
            {
                spawnpathenemy = Random.Range(0, 7);
            }
        }
        var newobj = ManagerController.Instance.listQuaiPrefab[_value].Spawn();
        EnemyPath(newobj, new Vector3(-1.5f, 2.75f, 0), spawnpathenemy, tocdoenemy);

    }
    void EnemyPath(GameObject obj, Vector3 vitri, int pathIndex, float duration)
    {

        // The target cell is vitri plus _indexValue widths to the right and _indexTurnEnemy
        // heights down. Example: column 2, row 1, width 0.5, height 0.7 gives (-0.5, 2.05, 0).
        obj.GetComponent<EnemyShip>().DiChuyen(new Vector3(_indexValue * width, -_indexTurnEnemy * height) + vitri, pathIndex, duration);
        // listobj only grows in this class; DanEnemy calls SpawnDanEnemy on each entry.
        listobj.Add(obj);
        PlayerPrefs.SetInt("path", pathIndex);
    }

    public void DanEnemy()
    {
        foreach (var obj in listobj)
        {
            obj.GetComponent<EnemyShip>().SpawnDanEnemy();
        }
    }

   
}
