/*
 * Moves the object along its own up at speed units per second and reparents it under
 * ManagerController.Instance.Trans on each enable. At Start it adds the saved ScoreDan value to
 * scoreDan once.
 */
using UnityEngine;

public class DanControler : MonoBehaviour {
    private Transform _trans;
	public enum TypeDan{Dan1,Dan2,Dan3,Dan4};

	public TypeDan _typeDan;
	public static DanControler Instance;
	public float speed = 5f;
	public int scoreDan;
	public int bonuspow;
	void Awake(){
		Instance = this;
        _trans = transform;
	}

	// Use this for initialization
	void Start () {

		bonuspow=PlayerPrefs.GetInt("ScoreDan");

		// Every type adds the same bonus, and Start runs once per object, so re-enabling a pooled
		// object does not add it again.
		switch(_typeDan){
			case TypeDan.Dan1:
				scoreDan += bonuspow;
				break;
			case TypeDan.Dan2:
				scoreDan +=bonuspow ;
				break;
			case TypeDan.Dan3:
				scoreDan += bonuspow;
				break;
			case TypeDan.Dan4:
				scoreDan += bonuspow;
				break;
		}

	}

    void OnEnable()
    {
        _trans.SetParent(ManagerController.Instance.Trans);    
    }
	// Update is called once per frame
	void Update () {
        _trans.Translate(Vector2.up * speed * Time.deltaTime);
    }
}
