/*
 * Fires the player's volleys on a timer. Each frame, once Time.time passes nextFire, it plays the
 * shot sound and spawns bullets at this transform, unless ManagerController reports the win
 * screen. PlayerControler.Ins supplies both inputs: status picks the pattern and id picks the
 * prefab from bullet_player. Each branch sets fireRate after nextFire is already computed, so a
 * new rate only governs the gap after the next shot.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bullet_Player : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Awake; with several instances it points at whichever woke last.
    /// </summary>
    public static Bullet_Player Ins;
    /// <summary>
    /// Prefabs are indexed by IDBull, 0 to 2, for statuses up to 3. Status 4 always uses index 3,
    /// so the list needs four entries for that case.
    /// </summary>
    public List<GameObject> bullet_player;

    public int IDBull;

    /// <summary>
    /// Time.time after which the next shot may fire; starting at 0 means the first frame with
    /// positive time fires at once.
    /// </summary>
    private float nextFire;
    public float fireRate=0.5f;

    private Transform _trans;
	// Use this for initialization
    void Awake()
    {
        Ins = this;
        _trans = transform;
    }
	void Update () {
        
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            // The timer still advances while the win screen shows, so shots are skipped, not
            // delayed.
            if (!ManagerController.Instance.isShowWin)
            {
                IDBull = PlayerControler.Ins.id;
                // Status 1 or lower fires one bullet along this transform, and the id only sets
                // the rate; for example, id 1 gives 0.3 s. An id outside 0 to 2 fires nothing.
                if (PlayerControler.Ins.status <= 1)
                {
                    if (IDBull == 0)
                    {
                        fireRate = 0.4f;
                        SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        bullet_player[IDBull].Spawn(_trans.position, _trans.rotation);
                       
                       
                    }
                    else if (IDBull == 1)
                    {
                         fireRate = 0.3f;
                         SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        bullet_player[IDBull].Spawn(_trans.position, _trans.rotation);
                     
                    }
                    else if (IDBull == 2)
                    {
                        fireRate = 0.25f;
                        SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        bullet_player[IDBull].Spawn(_trans.position, _trans.rotation);
                     
                    }
                }
                else if (PlayerControler.Ins.status == 2)
                {
                    // Subtracting (0.2,0,0) puts one bullet 0.2 units left, and subtracting
                    // (-0.2,0,0) puts the other 0.2 units right.
                    if (IDBull == 1)
                    {
                         fireRate = 0.25f;
                         SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(0.2f, 0, 0), _trans.rotation);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(-0.2f, 0, 0), _trans.rotation);
                    }
                    else if (IDBull == 2)
                    {
                      fireRate = 0.2f;
                      SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(0.2f, 0, 0), _trans.rotation);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(-0.2f, 0, 0), _trans.rotation);
                    }
                    else if (IDBull == 0)
                    {
                         fireRate = 0.35f;
                         SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(0.2f, 0, 0), _trans.rotation);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(-0.2f, 0, 0), _trans.rotation);
                    }
                }
                else if (PlayerControler.Ins.status == 3)
                {
                    // Each id branch below overwrites this 0.15; it only survives when the id is
                    // outside 0 to 2, where nothing fires.
                    fireRate = 0.15f;
                    if (IDBull == 1)
                    {
                        fireRate = 0.2f;
                        SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        // Quaternion.Euler gives absolute rotations of plus and minus 20 degrees
                        // about z, ignoring the ship's rotation, so only the middle bullet follows
                        // _trans.rotation.
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(0.2f, 0, 0), Quaternion.Euler(0, 0, 20));
                        bullet_player[IDBull].Spawn(_trans.position, _trans.rotation);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(-0.2f, 0, 0), Quaternion.Euler(0, 0, -20));
                    }
                    else if (IDBull == 2)
                    {
                        fireRate = 0.15f;
                        SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(0.2f, 0, 0), _trans.rotation);   
                        // Subtracting (0,-0.3,0) places the middle bullet 0.3 units above the side
                        // pair.
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(0, -0.3f, 0), _trans.rotation);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(-0.2f, 0, 0), _trans.rotation);
                    }
                    else if (IDBull == 0)
                    {
                        fireRate = 0.3f;
                        SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                        // Id 0 spreads its three parallel bullets wider, 0.4 units either side.
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(0.4f, 0, 0), _trans.rotation);
                        bullet_player[IDBull].Spawn(_trans.position, _trans.rotation);
                        bullet_player[IDBull].Spawn(_trans.position - new Vector3(-0.4f, 0, 0), _trans.rotation);
                    }
                }
                else if (PlayerControler.Ins.status == 4)
                {
                    // Status 4 ignores the id and keeps the last fireRate set; status 5 or more
                    // matches no branch and fires nothing.
                    SoundController.Instance.PlaySoundEffect(Sounds.Danplayer);
                    bullet_player[3].Spawn(_trans.position, _trans.rotation);

                }
            }
        }
    }
}
