/*
 * Picks one of two materials at random on start, then scrolls the texture vertically at speed
 * units per second of game time.
 */
using UnityEngine;

public class ScrollingBackground : MonoBehaviour
{
    public Material mat1;
    public Material mat2;
    public float speed = 0.5F;

    void Start()
    {
        // Integer Range(0, 2) returns 0 or 1, an even choice.
        int rd = Random.Range(0, 2);
        if (rd == 1)
        {
            GetComponent<MeshRenderer>().material = mat1;
        }
        else
        {
            GetComponent<MeshRenderer>().material = mat2;
        }
    }

    void Update()
    {
        float offset = Time.time * speed;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, offset);
    }
}
