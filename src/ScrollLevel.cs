/*
 * Scrolls the image's material texture vertically to follow a ScrollRect, with horizontal movement
 * ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollLevel : MonoBehaviour
{
    public Vector2 _oldPos;
    public Vector2 delta;
    public Image IMG;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


    public void ScrollBG(ScrollRect scroll)
    {
        // Only the change since the last call is applied, so _oldPos must hold the previous
        // normalized position.
        delta = scroll.normalizedPosition - _oldPos;
        delta.x = 0;
        IMG.material.mainTextureOffset += delta;
        _oldPos = scroll.normalizedPosition;
    }
}
