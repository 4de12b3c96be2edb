/*
 * Tweens this object's scale to 1 over one second when it starts, animating the popup to full
 * size.
 */
using UnityEngine;
using DG.Tweening;


public class PopUpWinDoMove : MonoBehaviour
{
    void Start()
    {
        transform.DOScale(1, 1);
    }
}
