/*
 * Recycles any 2D collider that leaves this trigger; every tag branch and the final else make the
 * same call, so the tag checks do not change the outcome.
 */
using UnityEngine;

public class Destroyobj : MonoBehaviour
{

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "DanEnemy")
        {
            other.Recycle();
        }
        else if (other.tag == "DanPlayer")
        {
            other.Recycle();
        }
        else if (other.tag == "Rocket")
        {
            other.Recycle();
        }
        else if (other.tag == "StarDiem")
        {
            other.Recycle();
        }
        else if (other.tag == "enemyShip")
        {
            other.Recycle();
        }
        else
        {
            other.Recycle();
        }
    }
}
