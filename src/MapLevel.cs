/*
 * Gives the map screen a Back method that loads "Main Menu".
 */
using UnityEngine.UI;
using UnityEngine;

public class MapLevel : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void Back()
    {
        Application.LoadLevel("Main Menu");
    }
}
