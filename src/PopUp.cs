using UnityEngine;

public class PopUp : MonoBehaviour
{
    public bool paused = false;

    // Use this for initialization
    void Start()
    {
        paused = false;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    /// <summary>
    /// Toggles timeScale between 0 and 1. paused tracks only this component's own toggles.
    /// </summary>
    public void PauseScreen()
    {
        paused = !paused;
        if(paused)
        {
            Time.timeScale = 0;
         
        }
        else if (!paused)
        {
            Time.timeScale = 1;
           
        }
    }
}
