/*
 * Checks motion over time: the menu's Earth and Ring rotation rates, the level background's
 * scroll, the win popup's scale-in, and the camera shake after a hit with its return to rest.
 */
using UnityEngine;
using Xunit;

public class LooksTests : GameTest
{
    [Fact]
    public void TheMenuEarthAndDecorTurn()
    {
        Load("Main Menu");
        Game.Wait(1);
        // One second of waiting spans 61 frames. At -0.2° a frame, Earth ends near 360 - 12.2 =
        // 347.8°, and at 10/60° a frame, Ring ends near 10.17°.
        Assert.Equal(360 - 0.2f * 61, GameObject.Find("Earth").transform.localEulerAngles.z, 1);
        Assert.Equal(10 * 61 / 60f, GameObject.Find("Ring").transform.localEulerAngles.z, 1);
    }

    [Fact]
    public void TheLevelBackgroundScrollsAndTheWinPopupScalesIn()
    {
        Load("MapLevel");
        Level(1, false, new int[0]);
        Material background = GameObject.Find("Background").GetComponent<MeshRenderer>().material;
        Assert.Contains(background.name, new[] { "space1", "space2" });
        // The texture offset tracks Time.time at half a unit per second.
        Assert.Equal(Time.time * 0.5f, background.mainTextureOffset.y, 3);
        ManagerController.Instance.ShowWin();
        Game.Wait(4.6f);
        // Some 4.6 s after ShowWin, the popup is still mid-scale; a second later it is full size.
        Assert.InRange(GameObject.Find("popUpWIn").transform.localScale.x, 0.5f, 0.6f);
        Game.Wait(1);
        Assert.Equal(1, GameObject.Find("popUpWIn").transform.localScale.x, 3);
    }

    [Fact]
    public void TheCameraShakesOnAHitAndComesBackToRest()
    {
        Level(1, false, new int[0]);
        Transform cam = Camera.main.transform;
        Hit(EnemyBullet, Player.transform.position);
        Assert.True(CameraShake.Ins.shake > 0);
        Assert.NotEqual(new Vector3(0, 0, -10), cam.position);
        Game.Wait(0.1f);
        // Within 0.1 s the camera is back at its rest position of (0, 0, -10).
        Assert.Equal(new Vector3(0, 0, -10), cam.position);
    }
}
