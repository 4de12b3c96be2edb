/*
 * Fires the player's volleys from this transform on a fixed 0.2 s repeat while the component is
 * enabled, and skips them while the win screen shows. As in Bullet_Player,
 * PlayerControler.Ins.status chooses the pattern and its id chooses the prefab. Here no sound
 * plays, the rate never changes, and status 4 or more gives a four-bullet volley per id. Angled
 * shots build a fixed world rotation rather than turning with the ship.
 */
using UnityEngine;
using System.Collections.Generic;

public class DanPlayer : MonoBehaviour {

    private float nextFire;
    public float fireRate=0.5f;
    public List<GameObject> bullet_player;

    private int IDBull;
    void OnEnable()
    {
        // The method is looked up by its name string, so renaming SpawnDan requires changing this
        // string too. OnDisable cancels it, so each enable starts one fresh schedule with no
        // delay.
        InvokeRepeating("SpawnDan", 0f, 0.2f);
    }
    void OnDisable()
    {
        CancelInvoke("SpawnDan");
    }

	// The volley, repeated every 0.2 s from OnEnable
	void SpawnDan () {
        if (!ManagerController.Instance.isShowWin) {
            IDBull = PlayerControler.Ins.id;
            // Status 1 or lower fires one bullet with whatever id is set, without checking its
            // range, so the id must be a valid index into bullet_player.
            if (PlayerControler.Ins.status <= 1)
            {
            bullet_player[IDBull].Spawn(transform.position, transform.rotation);
        }
        else if (PlayerControler.Ins.status == 2)
        {
            if (IDBull == 1)
            {
              // Subtracting (0.2,0,0) and (-0.2,0,0) puts the pair 0.2 units left and right of
              // centre.
              bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), transform.rotation);
              bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), transform.rotation);
            }
            else if (IDBull == 2)
            {
             bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), transform.rotation);
             bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), transform.rotation);
            }
            else if (IDBull == 0)
            {
               bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), transform.rotation);
               bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), transform.rotation);
            }
        }
        else if (PlayerControler.Ins.status == 3)
        {
            // RotateTowards with a 3 radian limit fully reaches the target, which lies about 0.8
            // radians from up. Its magnitude limit of 0 keeps length 1, so LookRotation receives
            // the normalized target.
            if (IDBull == 1)
            {
                // This rotation turns straight up toward a fixed direction, so the spread is the
                // same wherever the ship is.
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(0.2f, 1, 1), 3, 0)));
                bullet_player[IDBull].Spawn(transform.position, transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(-0.2f, 1, 1), 3, 0)));
            }
            else if (IDBull == 2)
            {
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), transform.rotation);
                // Subtracting (0,-0.3,0) raises the middle bullet 0.3 units above the side pair.
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0, -0.3f, 0), transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), transform.rotation);
            }
            else if (IDBull == 0)
            {
                // Id 0 angles its outer bullets toward x of plus and minus 0.4. The 1.5 radian
                // limit still exceeds the angle of about 0.82 radians, so the target is reached.
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(0.4f, 1, 1), 1.5f, 0)));
                bullet_player[IDBull].Spawn(transform.position, transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(-0.4f, 1, 1), 1.5f, 0)));
            }
        }
        else if (PlayerControler.Ins.status >= 4)
        {
            if (IDBull == 1)
            {
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(0.3f, 1, 1), 3, 0)));
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.1f, 0, 0), transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.1f, 0, 0), transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(-0.3f, 1, 1), 3, 0)));
            }
            else if (IDBull == 2)
            {
                // The outer bullets sit 0.3 units to each side; the inner pair sits 0.08 units off
                // centre and 0.3 units higher.
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.3f, 0, 0), transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.08f, -0.3f, 0), transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.08f, -0.3f, 0), transform.rotation);
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.3f, 0, 0), transform.rotation);
            }
            else if (IDBull == 0)
            {
                // All four bullets fan out: the outer pair toward x of plus and minus 0.4 and the
                // inner pair toward plus and minus 0.2. Each reaches its target because the 1.5
                // and 2 radian limits exceed those angles.
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(0.4f, 1, 1), 1.5f, 0)));
                bullet_player[IDBull].Spawn(transform.position - new Vector3(0.1f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(0.2f, 1, 1), 2, 0)));
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.1f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(-0.2f, 1, 1), 2, 0)));
                bullet_player[IDBull].Spawn(transform.position - new Vector3(-0.2f, 0, 0), Quaternion.LookRotation(Vector3.RotateTowards(Vector3.up, new Vector3(-0.4f, 1, 1), 1.5f, 0)));
            }
        }
     }
    }
}
