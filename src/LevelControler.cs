using UnityEngine;

public partial class LevelControler : MonoBehaviour {
    /// <summary>
    /// Static, so it is shared by all instances and keeps its value across scene loads.
    /// </summary>
    public static int index = 1;
    public Sprite lvOn;//level da hoan thanh
    public Sprite lvPlay; // level dang choi
    public Sprite lvLock; // chua choi
    public Sprite lvBoss; // boss chua chet

    void Awake()
    {
      
    }
	// Use this for initialization
	void Start () {
        SetNameLevel();
	}
	


   
}
