/*
 * Gives every test its own temporary save folder, resets the player loop onto it, fixes the random
 * seed and captures standard error. Dispose puts these back and fails the test if anything reached
 * the captured error stream. The static helpers load scenes, or Lever1 at a chosen level with
 * chosen waves. They also find live objects across the whole hierarchy and drop a prefab at a
 * point so its collisions run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays in a fresh save folder; whatever a script logs as an exception fails it.</summary>
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets a fresh folder and saves never
    /// carry over.
    /// </summary>
    protected readonly string saves = Directory.CreateTempSubdirectory("shooter").FullName;
    readonly StringWriter errors = new StringWriter();
    /// <summary>
    /// Kept so Dispose can put the real error stream back before it asserts.
    /// </summary>
    readonly TextWriter stderr = Console.Error;

    protected GameTest()
    {
        Scenes.Register();
        PlayerLoop.Reset(saves);
        // A fixed seed makes anything drawn from UnityEngine.Random repeat between runs.
        UnityEngine.Random.InitState(7);
        // Redirected only after setup, so Dispose checks only what the test itself triggered.
        Console.SetError(errors);
    }

    public void Dispose()
    {
        // The real stream is restored first so a failing assertion below does not leave
        // Console.Error pointing at the capture.
        Console.SetError(stderr);
        PlayerLoop.Reset(saves);
        Directory.Delete(saves, true);
        // Any text at all written to standard error during the test makes this comparison with the
        // empty string fail.
        Assert.Equal("", errors.ToString());
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Game.Wait(Game.Frame);
    }

    /// <summary>Lever1 at the given level, with nothing fired by the player unless armed.</summary>
    protected static void Level(int level, bool armed = false, params int[][] waves)
    {
        // Set before the scene loads so Lever1 starts at this level.
        PlayerPrefs.SetInt("levelgame", level);
        SceneManager.LoadScene("Lever1");
        // Replacing listInt before the first frame overrides the level file's waves; each array is
        // one wave of enemy kinds. For example, passing { 1 } and { 2 } gives two one-enemy waves.
        if (waves.Length > 0) ManagerController.Instance.listInt = waves.Select(w => w.ToList()).ToList();
        // Unless armed, the Gun, Gun2 and Pet objects are switched off so no player bullets enter
        // the field.
        if (!armed) foreach (string gun in new[] { "Gun", "Gun2", "Pet" }) GameObject.Find(gun).SetActive(false);
        Game.Wait(Game.Frame);
    }

    protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    protected static List<GameObject> Live(string prefix)
    {
        // Searches every root and all its descendants and keeps only objects active in the
        // hierarchy, so deactivated instances are not counted.
        return Tree(SceneManager.GetRootGameObjects()).Where(o => o.name.StartsWith(prefix) && o.activeInHierarchy).ToList();
    }

    static IEnumerable<GameObject> Tree(IEnumerable<GameObject> objects)
    {
        foreach (GameObject o in objects)
        {
            yield return o;
            // Depth-first: a parent is yielded before its children.
            foreach (GameObject c in Tree(o.transform.Cast<Transform>().Select(t => t.gameObject))) yield return c;
        }
    }

    /// <summary>
    /// Only direct children of the player are searched; First throws if no child has the name.
    /// </summary>
    protected static GameObject Child(string name) { return Player.transform.Cast<Transform>().First(t => t.name == name).gameObject; }

    protected static GameObject Player { get { return PlayerControler.Ins.gameObject; } }
    /// <summary>
    /// The first DanEnemy entry of the second enemy prefab.
    /// </summary>
    protected static GameObject EnemyBullet { get { return ManagerController.Instance.listQuaiPrefab[1].GetComponent<EnemyShip>().DanEnemy[0]; } }

    /// <summary>Puts a prefab's instance where the player is and lets physics see it.</summary>
    protected static GameObject Hit(GameObject prefab, Vector3 at)
    {
        GameObject made = prefab.Spawn(at, Quaternion.identity);
        // Kinematic so no forces move it off the point before the contact is handled.
        if (made.GetComponent<Rigidbody2D>() != null) made.GetComponent<Rigidbody2D>().isKinematic = true;
        // Two frames let physics report the overlap and the scripts react to it.
        Game.Wait(Game.Frame * 2);
        return made;
    }
}
