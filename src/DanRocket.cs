/*
 * While enabled, fires six rockets every 0.8 s after a 0.5 s delay. Each rocket is spawned at this
 * transform and tweened by DOTween over 0.5 s to an offset: three to the right and their mirror
 * images to the left.
 */
using UnityEngine;
using DG.Tweening;

public class DanRocket : MonoBehaviour
{
    public GameObject rocket;

void InstanceRocket()
{
    // Targets are fixed world points taken from the launcher's position at spawn time, so later
    // launcher movement does not change where the rockets go.
    rocket.Spawn(transform.position, transform.rotation).transform.DOMove(transform.position + new Vector3(0.2F, -0.4F), 0.5F);
    rocket.Spawn(transform.position, transform.rotation).transform.DOMove(transform.position + new Vector3(0.6F, -0.4F), 0.5F);
    rocket.Spawn(transform.position, transform.rotation).transform.DOMove(transform.position + new Vector3(0.4F, -0.1F), 0.5F);
    rocket.Spawn(transform.position, transform.rotation).transform.DOMove(transform.position + new Vector3(-0.2F, -0.4F), 0.5F);
    rocket.Spawn(transform.position, transform.rotation).transform.DOMove(transform.position + new Vector3(-0.6F, -0.4F), 0.5F);
    rocket.Spawn(transform.position, transform.rotation).transform.DOMove(transform.position + new Vector3(-0.4F, -0.1F), 0.5F);
}
    void OnEnable()
    {
        InvokeRepeating("InstanceRocket", 0.5f, 0.8f);
    }
    void OnDisable()
    {
        CancelInvoke("InstanceRocket");
    }
}
