/*
 * Health pickup: touching an Eat-tagged collider adds 20 to the shared health, refreshes the bar
 * from the new ratio and returns this object to the pool.
 */
using UnityEngine;

public class TangMau : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Eat")
        {
            ManagerController.Instance.cur_Health += 20;
            // Example: 60 health becomes 80, so with max_Health 100 the ratio is 0.8.
            healthBar.Instance.calhealth = ManagerController.Instance.cur_Health / healthBar.Instance.max_Health;
            healthBar.Instance.setHealthBar(healthBar.Instance.calhealth);
            gameObject.Recycle();
        }


    }
    void OnEnable()
    {
        transform.SetParent(ManagerController.Instance.Trans);
    }
}
