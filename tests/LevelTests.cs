/*
 * Plays Lever1 through its rules: waves spawning along paths, movement and firing, enemies and
 * bosses, damage, pickups, power-ups, pause, and the win and loss popups. It also covers star
 * thresholds and per-level enemy stats. Most tests replace the level's waves with small
 * hand-written ones and disarm the player, so only what a test fires counts. Time moves only
 * through Game.Wait, so each wait is sized to reach a point, such as a wave having arrived or a
 * five-second effect having ended.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// ToList takes a snapshot before any enemy dies; the frame afterwards lets each death take
    /// effect.
    /// </summary>
    static void Kill(IEnumerable<GameObject> enemies)
    {
        foreach (GameObject e in enemies.ToList()) e.GetComponent<EnemyShip>().EnemyDie();
        Game.Wait(Game.Frame);
    }

    [Fact]
    public void TheLevelFilesWavesSpawnAlongThePathsOneAfterAnother()
    {
        Level(1);
        // Level 1's file holds three waves of 3, 3 and 4 enemies.
        Assert.Equal(new[] { 3, 3, 4 }, ManagerController.Instance.listInt.Select(w => w.Count));
        // Eight seconds lets the first wave finish its paths.
        Game.Wait(8);
        List<GameObject> wave = Live("Enemy");
        Assert.Equal(new[] { "Enemy2(Clone)", "Enemy3(Clone)", "Enemy4(Clone)" }, wave.Select(e => e.name).OrderBy(n => n));
        var pathEnds = ManagerController.Instance.VPath.Take(9).Select(p => (Vector2)p.Last()).ToList();
        // Each enemy should rest within 0.01 of the end point of one of the first nine paths.
        Assert.All(wave, e => Assert.Contains(pathEnds, end => ((Vector3)(end - (Vector2)e.transform.position)).magnitude < 0.01f));
        Kill(wave);
        // After the wave dies, four seconds let the spawner move to wave index 1 and bring the
        // second wave in.
        Game.Wait(4);
        Assert.Equal(1, SpawnEnemyPath.Ins._indexTurnEnemy);
        Assert.Equal(new[] { "Enemy3(Clone)", "Enemy4(Clone)", "Enemy5(Clone)" }, Live("Enemy").Select(e => e.name).OrderBy(n => n));
    }

    [Fact]
    public void EveryLevelFileLoadsAndABossClosesEveryFifthLevel()
    {
        Level(1);
        // Boss kinds for levels 5, 10 … 30 are found by the index (level - 1) / 5. For example,
        // level 5 gives index 0 and kind 6, and level 30 gives index 5 and kind 12.
        int[] bosses = { 6, 7, 8, 9, 11, 12 };
        for (int level = 1; level <= 30; level++)
        {
            // Rebuilds the wave list for each level without reloading the scene.
            ManagerController.Instance.levelgame = level;
            ManagerController.Instance.CreatLevelData();
            List<List<int>> waves = ManagerController.Instance.listInt;
            // Every wave but the last may hold only ordinary kinds.
            Assert.All(waves.Take(waves.Count - 1).SelectMany(w => w), kind => Assert.Contains(kind, new[] { 1, 2, 3, 4, 5, 10, 13 }));
            if (level % 5 == 0) Assert.Equal(new List<int> { bosses[(level - 1) / 5] }, waves.Last());
            else Assert.All(waves.Last(), kind => Assert.DoesNotContain(kind, bosses));
        }
    }

    [Fact]
    public void DraggingMovesTheShipWithinTheView()
    {
        Level(1);
        Game.Drag(1, 1.5f);
        Assert.Equal(1, Player.transform.position.x, 3);
        Assert.Equal(-1.5f, Player.transform.position.y, 3);
        // A drag of 5 to the right is held inside the view, so x ends between 2.5 and 2.8125.
        Game.Drag(5, 0);
        Assert.InRange(Player.transform.position.x, 2.5f, 2.8125f);
    }

    /// <summary>
    /// Each row gives the power status, the weapon id, the bullet prefab name and how many of it
    /// are live after 0.1 s.
    /// </summary>
    [Theory]
    [InlineData(1, 0, "Dan1", 1)]
    [InlineData(2, 1, "Dan2", 2)]
    [InlineData(3, 2, "Dan3", 3)]
    [InlineData(4, 1, "Dan4", 1)]
    public void TheShipFiresByPowerAndWeaponWithTheUpgradeBonus(int status, int id, string bullet, int count)
    {
        // This ScoreDan of 30 should be added to every fired bullet's scoreDan.
        PlayerPrefs.SetInt("ScoreDan", 30);
        Level(1);
        PlayerControler.Ins.status = status;
        PlayerControler.Ins.id = id;
        // Level disarmed the player, so the bullet object is switched back on here.
        PlayerControler.Ins.bullet.SetActive(true);
        Game.Wait(0.1f);
        Assert.Equal(count, Live(bullet).Count);
        // The digit after "Dan" picks the prefab, so Dan3 is index 2 of bullet_player. The live
        // bullet must carry that prefab's scoreDan plus 30.
        Assert.Equal(Bullet_Player.Ins.bullet_player[int.Parse(bullet.Substring(3)) - 1].GetComponent<DanControler>().scoreDan + 30,
            Live(bullet)[0].GetComponent<DanControler>().scoreDan);
    }

    [Fact]
    public void TheSecondGunFiresAVolleyEveryFifthOfASecond()
    {
        Level(1);
        PlayerControler.Ins.status = 3;
        PlayerControler.Ins.id = 1;
        Child("Gun2").SetActive(true);
        Game.Wait(0.5f);
        // Half a second at one volley every 0.2 s covers volleys near 0, 0.2 and 0.4 s, so nine
        // Dan2 bullets means three volleys of three.
        Assert.Equal(9, Live("Dan2").Count);
        PlayerControler.Ins.id = 0;
        Game.Wait(0.2f);
        Game.Drag(2, 2);
        Game.Wait(0.2f);
        // After the switch to weapon 0 and a move, its Dan1 bullets should fly in three distinct
        // directions.
        Assert.Equal(3, Live("Dan1").Select(b => b.transform.rotation).Distinct().Count());
    }

    [Fact]
    public void EnemiesFireAndTheBossEntersPatrolsFiresAndOnlyThenTakesHits()
    {
        // A single kind-1 enemy should have fired within four seconds.
        Level(1, false, new[] { 1 });
        Game.Wait(4);
        Assert.NotEmpty(Live("DanEnemy"));

        Level(5, false, new[] { 6 });
        Game.Wait(2);
        GameObject boss = Live("Enemy6")[0];
        // During its entry the boss's collider is off, so a player bullet placed on it stays
        // active and no boss health bar exists yet.
        Assert.False(boss.GetComponent<PolygonCollider2D>().enabled);
        GameObject early = Hit(Bullet_Player.Ins.bullet_player[0], boss.transform.position);
        Assert.True(early.activeSelf);
        Assert.Null(GameObject.Find("healthBarBoss"));
        Game.Wait(3);
        // After entry the boss is hittable, and the player's bullet object has been switched on
        // even though Level disarmed it.
        Assert.True(boss.GetComponent<PolygonCollider2D>().enabled);
        Assert.True(PlayerControler.Ins.bullet.activeSelf);
        Vector3 arrived = boss.transform.position;
        // Turned off again so only the hand-placed bullet reaches the boss.
        PlayerControler.Ins.bullet.SetActive(false);
        Game.Wait(2.5f);
        // With the player silent, the boss should have moved from where it arrived and fired.
        Assert.NotEqual(arrived, boss.transform.position);
        Assert.NotEmpty(Live("DanEnemy"));
        float fill = Find<Image>("healthBarBoss").fillAmount;
        GameObject shot = Hit(Bullet_Player.Ins.bullet_player[0], boss.transform.position);
        Assert.False(shot.activeSelf);
        // One bullet_player[0] hit lowers the fill by 100/7000, which is 100 damage against the
        // 7000 health the band theory expects for kind 6 at level 5.
        Assert.Equal(fill - 100f / 7000, Find<Image>("healthBarBoss").fillAmount, 4);

        // At level 20, kind 9 should launch a Rocket that drops more than one unit in a second.
        // Ten seconds later, between 1 and 60 rockets may be live.
        Level(20, false, new[] { 9 });
        Game.Wait(1.2f);
        GameObject rocket = Live("Rocket(Clone)")[0];
        float launched = rocket.transform.position.y;
        Game.Wait(1);
        Assert.True(rocket.transform.position.y < launched - 1);
        Game.Wait(10);
        Assert.InRange(Live("Rocket").Count, 1, 60);
    }

    [Fact]
    public void HitsWearAnEnemyDownAndTheKillScoresAndDrops()
    {
        Level(1, false, new[] { 1 }, new[] { 2 });
        // Seven seconds lets the first wave's enemy arrive.
        Game.Wait(7);
        GameObject enemy = Live("Enemy1")[0];
        GameObject bullet = Bullet_Player.Ins.bullet_player[0];
        Hit(bullet, enemy.transform.position);
        // A hit that does not kill tints the enemy red for under 0.2 s and scores nothing. Two
        // bullet_player[0] hits of 100 kill Enemy1 at level 1, whose health is 200 by the band
        // theory.
        Assert.Equal(new Color(1, 0.3f, 0.3f, 1), enemy.GetComponent<SpriteRenderer>().color);
        Game.Wait(0.2f);
        Assert.Equal(Color.white, enemy.GetComponent<SpriteRenderer>().color);
        Assert.True(enemy.activeSelf);
        Assert.Equal(0, PlayerControler.Ins.ScorePlayer);
        Hit(bullet, enemy.transform.position);
        Assert.False(enemy.activeSelf);
        // The kill shows 50 in the score text and leaves at least one pickup (weapon item, star or
        // health pack).
        Assert.Equal("50", Find<Text>("Score").text);
        Assert.NotEmpty(Live("ItemDan").Concat(Live("StarDiem")).Concat(Live("TangMau")));
        // Enemy1 shares its wave with boss kind 6, and one hit before the boss bar appears must
        // leave it active.
        Level(5, false, new[] { 1, 6 });
        Game.Wait(2.5f);
        Assert.Null(GameObject.Find("healthBarBoss"));
        enemy = Live("Enemy1")[0];
        Hit(bullet, enemy.transform.position);
        Assert.True(enemy.activeSelf);
    }

    [Fact]
    public void EnemyFireAndShipsHurtThePlayerUntilTheGameIsLost()
    {
        // A single int[] fills the params array as its only element, so the level runs one empty
        // wave and no enemy spawns.
        Level(1, false, new int[0]);
        Hit(EnemyBullet, Player.transform.position);
        // An enemy bullet costs 10 of 100 health, plays player1 and switches off the collider;
        // five seconds later the collider is back.
        Assert.Equal(90, ManagerController.Instance.cur_Health);
        Assert.Equal(0.9f, Find<Image>("HealthBar").fillAmount, 3);
        Assert.Equal("player1", Player.GetComponent<Animator>().state);
        Assert.False(Player.GetComponent<CircleCollider2D>().enabled);
        Game.Wait(5);
        Assert.True(Player.GetComponent<CircleCollider2D>().enabled);
        // At 10 health the next bullet ends the game, and the lost popup shows the score held at
        // that moment.
        ManagerController.Instance.cur_Health = 10;
        PlayerControler.Ins.ScorePlayer = 120;
        Hit(EnemyBullet, Player.transform.position);
        Assert.True(ManagerController.Instance.isShowGameOver);
        Assert.Equal("120", Find<Text>("ScoreLost").text);
        Assert.Null(GameObject.Find("player"));
        Game.Click("RestartLost");
        // After the restart, a ship from listQuaiPrefab[2] touching the player also costs 10, and
        // at 10 health it ends the game too.
        Hit(ManagerController.Instance.listQuaiPrefab[2], Player.transform.position);
        Assert.Equal(90, ManagerController.Instance.cur_Health);
        ManagerController.Instance.cur_Health = 10;
        PlayerControler.Ins.ScorePlayer = 70;
        Hit(ManagerController.Instance.listQuaiPrefab[2], Player.transform.position);
        Assert.Equal("70", Find<Text>("ScoreLost").text);
    }

    [Fact]
    public void ABossRamEndsTheGameWhateverTheHealth()
    {
        Level(5, false, new int[0]);
        // Spawned with its collider enabled at once, skipping the entry during which a boss cannot
        // be touched.
        GameObject boss = ManagerController.Instance.listQuaiPrefab[6].Spawn(new Vector3(0, 4, 0), Quaternion.identity);
        boss.GetComponent<PolygonCollider2D>().enabled = true;
        boss.transform.position = Player.transform.position;
        Game.Wait(Game.Frame * 2);
        // Health is untouched, yet the lost popup is open.
        Assert.Equal(100, ManagerController.Instance.cur_Health);
        Assert.NotNull(GameObject.Find("popUpLost"));
        Game.Click("MapLost");
        Assert.Equal("MapLevel", SceneManager.loadedScene);
    }

    [Fact]
    public void StarsScoreItemsChangeTheWeaponAndHealthPacksHeal()
    {
        Level(1, false, new int[0]);
        Vector3 at = Player.transform.position;
        // A star adds 5 to the score and is removed on pickup.
        Hit(ManagerController.Instance.StarDiem, at);
        Assert.Equal("5", Find<Text>("Score").text);
        Assert.Empty(Live("StarDiem"));
        List<GameObject> items = ManagerController.Instance.itemVatPhamDan;
        // Each step is the item index picked up, then the expected (id, status). Item 1 sets
        // weapon 1 and raises status by one; item 3 raises status from 2 to 3 and a second one
        // leaves it at 3. Item 0 switches to weapon 0 and keeps status 3.
        var steps = new[] { (1, 1, 1), (1, 1, 2), (3, 1, 3), (3, 1, 3), (0, 0, 3), (0, 0, 3) };
        foreach (var (item, id, status) in steps)
        {
            Hit(items[item], at);
            Assert.Equal((id, status), (PlayerControler.Ins.id, PlayerControler.Ins.status));
        }
        Assert.Empty(Live("ItemDan"));
        // A health pack spawned at y 5.67 should be within -7 to 5.5 after a second.
        GameObject pack = ManagerController.Instance.TangMau.Spawn(new Vector3(0, 5.67f, 0), Quaternion.identity);
        Game.Wait(1);
        Assert.InRange(pack.transform.position.y, -7, 5.5f);
        ManagerController.Instance.cur_Health = 50;
        // A pack heals 20, so 50 becomes 70 and the bar shows 0.7.
        Hit(ManagerController.Instance.TangMau, at);
        Assert.Equal(70, ManagerController.Instance.cur_Health);
        Assert.Equal(0.7f, Find<Image>("HealthBar").fillAmount, 3);
    }

    [Fact]
    public void ProtectAndUltimateLastFiveSecondsAndSpendSavedCounts()
    {
        // One protect and one spare ultimate beyond the first are saved before the level loads.
        PlayerPrefs.SetInt("Itemprotect", 1);
        PlayerPrefs.SetInt("Itemulti", 2);
        Level(1, false, new int[0]);
        Game.Click("Protect");
        Assert.True(Child("Baove").activeSelf);
        Assert.False(Player.GetComponent<CircleCollider2D>().enabled);
        // Protect spends its only charge, so its count reads 0, the save holds 0 and its button is
        // disabled.
        Assert.Equal(("0", 0, false), (Find<Text>("ProtectCount").text, PlayerPrefs.GetInt("Itemprotect"), Find<Button>("Protect").enabled));
        Game.Click("Ultimate");
        // An ultimate sets status 4 and fire rate 0.1. After five seconds status returns to 3 and
        // the rate to 0.25, while the shield ends and the collider returns.
        Assert.Equal((4, 0.1f), (PlayerControler.Ins.status, Bullet_Player.Ins.fireRate));
        Assert.Equal(("1", 1, true), (Find<Text>("UltimateCount").text, PlayerPrefs.GetInt("Itemulti"), Find<Button>("Ultimate").enabled));
        Game.Wait(5);
        Assert.False(Child("Baove").activeSelf);
        Assert.True(Player.GetComponent<CircleCollider2D>().enabled);
        Assert.Equal((3, 0.25f), (PlayerControler.Ins.status, Bullet_Player.Ins.fireRate));
        Game.Click("Ultimate");
        Assert.False(Find<Button>("Ultimate").enabled);
        // Both saved counts are now zero, so a fresh level starts with both buttons disabled.
        Level(1);
        Assert.False(Find<Button>("Protect").enabled || Find<Button>("Ultimate").enabled);
    }

    [Fact]
    public void PauseAndEscapeFreezeTimeAndResumeRestartsIt()
    {
        Level(1);
        Game.Click("Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Level: 1", Find<Text>("ShowLevel").text);
        float now = Time.time;
        // With timeScale at 0, waiting a second leaves Time.time unchanged.
        Game.Wait(1);
        Assert.Equal(now, Time.time);
        Game.Click("Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("popUpPause"));
        Game.Key(KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Game.Click("TimeToggle");
        // Two toggle clicks leave time running again.
        Game.Click("TimeToggle");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void WinningLevelOnePaysAndUnlocksAndNextGoesOn()
    {
        Load("MapLevel");
        PlayerPrefs.SetInt("Money", 100);
        Level(1, true);
        // Armed and moved down, the ship should clear level 1's three waves within forty seconds.
        Game.Drag(0, -1);
        Game.Wait(40);
        Assert.NotNull(GameObject.Find("popUpWIn"));
        int score = PlayerControler.Ins.ScorePlayer;
        Assert.InRange(score, 500, 1800);
        Assert.Equal((score.ToString(), score.ToString(), (score / 2).ToString()), (Find<Text>("ScoreWin").text, Find<Text>("HighScoreWin").text, Find<Text>("CoinWin").text));
        // A win unlocks level 2, stores the score as the high score and adds half the score in
        // coins to the 100 already held.
        Assert.Equal((2, score, 100 + score / 2), (PlayerPrefs.GetInt("MaxLevel"), PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("Money")));
        // The star count in this score range is 1 below 700 and 2 from 700 on.
        Assert.Equal(score < 700 ? 1 : 2, ReadWriteFile.ReadList<List<LevelInfor>>("score")[0].NumStar);
        ManagerController won = ManagerController.Instance;
        Game.Click("Next");
        // Next reloads the scene, so a new ManagerController appears at level 2.
        Assert.NotSame(won, ManagerController.Instance);
        Assert.Equal(("Lever1", "2"), (SceneManager.loadedScene, Find<Text>("level").text));
    }

    [Theory]
    [InlineData(499, 0)]
    [InlineData(500, 1)]
    [InlineData(1800, 2)]
    [InlineData(1801, 3)]
    public void StarsFollowTheScoreThresholds(int score, int stars)
    {
        Load("MapLevel");
        Level(1, false, new[] { 1 });
        PlayerControler.Ins.ScorePlayer = score;
        ManagerController.Instance.ShowWin();
        // Five seconds lets the popup and its stars finish appearing.
        Game.Wait(5);
        Assert.Equal(Enumerable.Range(1, 3).Select(n => n <= stars), new[] { "star1", "star2", "star3" }.Select(s => GameObject.Find(s) != null));
        Assert.Equal(stars, ReadWriteFile.ReadList<List<LevelInfor>>("score")[0].NumStar);
        // Money starts at zero in a fresh save, so it equals half the score with integer division,
        // for example 499 gives 249.
        Assert.Equal(score / 2, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void RestartReplaysAndMapLeavesAndTheLastLevelsNextReturnsToTheMap()
    {
        Load("MapLevel");
        Level(30, false, new[] { 1 });
        PlayerControler.Ins.ScorePlayer = 2000;
        ManagerController.Instance.ShowWin();
        Game.Wait(5);
        ManagerController won = ManagerController.Instance;
        Game.Click("Restart");
        Assert.NotSame(won, ManagerController.Instance);
        Assert.Equal(0, PlayerControler.Ins.ScorePlayer);
        Assert.Null(GameObject.Find("popUpWIn"));
        // Winning level 30 has already stored MaxLevel 31.
        Assert.Equal(31, PlayerPrefs.GetInt("MaxLevel"));
        PlayerControler.Ins.ScorePlayer = 600;
        ManagerController.Instance.ShowWin();
        Game.Wait(5);
        // At level 30 a score of 600 earns three stars, though the same score earns one at level
        // 1.
        Assert.Equal(3, ReadWriteFile.ReadList<List<LevelInfor>>("score")[29].NumStar);
        Game.Click("Next");
        // Next from the last level goes back to the map instead of a level 31.
        Assert.Equal("MapLevel", SceneManager.loadedScene);
        Level(30, false, new[] { 1 });
        ManagerController.Instance.ShowWin();
        Game.Wait(5);
        Game.Click("Map");
        Assert.Equal("MapLevel", SceneManager.loadedScene);
    }

    [Fact]
    public void OnlyKillsCountTowardTheWin()
    {
        Level(1, false, new[] { 1, 1 });
        Game.Wait(2.5f);
        List<GameObject> enemies = Live("Enemy1");
        Kill(enemies.Take(1));
        // Its tweens are stopped and it is moved below the view, so it leaves without being
        // killed.
        enemies[1].transform.DOKill();
        enemies[1].transform.position = new Vector3(0, -7, 0);
        Game.Wait(0.5f);
        Assert.False(enemies[1].activeSelf);
        // The escaped enemy does not count toward the win, so MaxLevel stays at its default of 1.
        Assert.Equal(1, PlayerPrefs.GetInt("MaxLevel", 1));
    }

    [Theory]
    [InlineData(1, 1, 200, 10)]
    [InlineData(5, 6, 7000, 10)]
    [InlineData(10, 7, 16000, 20)]
    [InlineData(30, 13, 700, 60)]
    public void EnemyHealthScoreAndFireFollowTheLevelBand(int level, int kind, float health, int score)
    {
        Level(level, false, new[] { kind });
        Game.Wait(1);
        EnemyShip enemy = Live("Enemy" + kind)[0].GetComponent<EnemyShip>();
        Assert.Equal((health, score), (enemy.max_healthEnemy, enemy.scoreEnemy));
        Assert.Equal(score, EnemyBullet.Spawn(new Vector3(2, 0, 0), Quaternion.identity).GetComponent<DanEnemy>().scoreDanEnemy);
    }

    [Fact]
    public void OnlyLevelsElevenToFifteenAddTheSpawnersVolley()
    {
        foreach (int level in new[] { 10, 11, 15, 16 })
        {
            Level(level, false, new[] { 1 });
            Game.Wait(1);
            // Stopping the enemy's own firing means any DanEnemy seen afterwards comes from the
            // spawner.
            Live("Enemy1")[0].GetComponent<EnemyShip>().CancelInvoke("SpawnDanEnemy");
            Game.Wait(1.5f);
            Assert.Equal(level > 10 && level <= 15, Live("DanEnemy").Any());
        }
    }

    [Fact]
    public void WhatLeavesTheViewAndSpentExplosionsGoBackOrGo()
    {
        Level(1, false, new int[0]);
        // An enemy bullet placed at y -6 should be gone within a second.
        GameObject bullet = EnemyBullet.Spawn(new Vector3(2, -6, 0), Quaternion.identity);
        Game.Wait(1);
        Assert.False(bullet.activeSelf);
        GameObject spark = ManagerController.Instance.ExplosionDan.Spawn(Vector3.zero, Quaternion.identity);
        GameObject lost = healthBar.Instance.ExplosionLost.Spawn();
        // Sparks should be disabled within 0.4 s and small explosions within 1.1 s. Each is
        // spawned twice so a reused instance is checked as well.
        Game.Wait(0.4f);
        Assert.False(spark.activeSelf);
        spark = ManagerController.Instance.ExplosionDan.Spawn(Vector3.zero, Quaternion.identity);
        Game.Wait(0.4f);
        Assert.False(spark.activeSelf);
        GameObject small = healthBar.Instance.ExplosionDinhDan.Spawn(Vector3.zero, Quaternion.identity);
        Game.Wait(1.1f);
        Assert.False(small.activeSelf);
        small = healthBar.Instance.ExplosionDinhDan.Spawn(Vector3.zero, Quaternion.identity);
        Game.Wait(1.1f);
        Assert.False(small.activeSelf);
        // ExplosionLost is destroyed instead of disabled, and Unity's overloaded == reports a
        // destroyed object as null.
        Assert.True(lost == null);
    }
}
