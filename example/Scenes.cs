// Builds the three scenes, "Main Menu", "MapLevel" and "Lever1", with the objects and wiring that
// Unity's scene files would hold, blank placeholder art and sounds, and registers them with the
// engine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each builder makes a fresh set of objects every time its scene loads. Names given here are what
/// "click" and "show" use.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// This must run before any LoadScene of these three names.
    /// </summary>
    public static void Register()
    {
        Add("Main Menu", MainMenu);
        Add("MapLevel", MapLevel);
        Add("Lever1", Lever1);
    }

    static void Add(string name, Action build)
    {
        // The builder is kept, not run. On each load a banner line is printed and then the objects
        // are built.
        SceneManager.Register(name, () => { Console.WriteLine("== scene " + name + " =="); build(); });
    }

    /// <summary>
    /// The object is parented first and then given its local position, so x and y are relative to
    /// the parent and z is always 0. Extra component types are added when the object is made.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, params Type[] types)
    {
        var go = new GameObject(name, types);
        if (parent != null) go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.transform.localScale = Vector3.one;
        return go;
    }

    /// <summary>
    /// A placeholder sprite, 0.5 × 0.5 world units unless given.
    /// </summary>
    static Sprite Art(string name, float w = 0.5f, float h = 0.5f) { return new Sprite(name, new Vector2(w, h)); }

    /// <summary>
    /// Every button gets an Image with the sprite "btn_" plus its name. Without onClick it has no
    /// listener, so a click on it succeeds but does nothing.
    /// </summary>
    static Button Btn(string name, Transform parent, Action onClick = null)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<Image>().sprite = Art("btn_" + name);
        Button b = go.AddComponent<Button>();
        if (onClick != null) b.onClick.AddListener(onClick);
        return b;
    }

    static Text Txt(string name, Transform parent, string text = "")
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Returns the same object for chaining. Inactive objects are skipped by Game.Show and by
    /// Game's ScrollRect search.
    /// </summary>
    static GameObject Inactive(GameObject go) { go.SetActive(false); return go; }

    /// <summary>The camera and the SoundController that every scene has.</summary>
    static GameObject Common()
    {
        GameObject cam = Obj("Main Camera");
        // Camera.main finds the camera by this tag, and Game.Drag sizes its touches from it.
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioListener>();
        var sound = Obj("SoundController").AddComponent<SoundController>();
        // All three AudioSources sit on the SoundController object: two go into Sources and a
        // third plays the background.
        sound.Sources = new List<AudioSource> { sound.gameObject.AddComponent<AudioSource>(), sound.gameObject.AddComponent<AudioSource>() };
        sound.Backgound = sound.gameObject.AddComponent<AudioSource>();
        // Clip lengths are in seconds. An AudioSource reports isPlaying for that long after Play.
        sound.Danplayer = new AudioClip("danplayer", 0.1f);
        sound.Danenemy = new AudioClip("danenemy", 0.1f);
        sound.enemydie = new AudioClip("enemydie", 0.4f);
        sound.playerdie = new AudioClip("playerdie", 0.8f);
        sound.Ready = new AudioClip("ready", 1f);
        sound.star = new AudioClip("star", 0.2f);
        sound.button = new AudioClip("button", 0.1f);
        sound.ulti = new AudioClip("ulti", 0.6f);
        sound.eat = new AudioClip("eat", 0.2f);
        return cam;
    }

    static void MainMenu()
    {
        Common();
        Transform canvas = Obj("Canvas").transform;
        var home = Obj("HomeButton", canvas).AddComponent<HomeButton>();
        // The menu buttons are children of HomeButton, so "click Play" and the rest find them by
        // these names.
        home.BtnPlay = Btn("Play", home.transform);
        home.BtnRate = Btn("Rate", home.transform);
        home.BtnSound = Btn("Sound", home.transform);
        home.BtnQuit = Btn("Quit", home.transform);
        home.BtnMore = Btn("More", home.transform);
        home.soundOn = Art("soundOn");
        home.soundOff = Art("soundOff");
        // The exit popup and its Yes and No buttons start inactive, so clicking them fails until
        // something activates the popup.
        home.PopupExit = Inactive(Obj("PopupExit", canvas));
        var popup = home.PopupExit.AddComponent<ActionBtnPopup>();
        popup.BtnYes = Btn("Yes", popup.transform);
        popup.BtnNo = Btn("No", popup.transform);
        // Earth and Ring are world sprites outside the canvas. Earth is 3 × 3 units at (0, -2) and
        // turns at speed 0.2.
        GameObject earth = Obj("Earth", null, 0, -2);
        earth.AddComponent<SpriteRenderer>().sprite = Art("earth", 3, 3);
        earth.AddComponent<earthxoay>().speed = 0.2f;
        GameObject decor = Obj("Ring", null, 0, 2);
        decor.AddComponent<SpriteRenderer>().sprite = Art("ring", 2, 2);
        decor.AddComponent<rotate>();
    }

    static void MapLevel()
    {
        Common();
        Transform canvas = Obj("Canvas").transform;
        Txt("money", canvas);
        var map = Obj("ActionBtnMapLevel", canvas).AddComponent<ActionBtnMapLevel>();
        map.BtnBack = Btn("Back", map.transform);
        map.BtnShop = Btn("Shop", map.transform);
        map.BtnUpgrade = Btn("Upgrade", map.transform);
        map.PopupShop = Inactive(Obj("PopupShop", canvas));
        Txt("ShopTitle", map.PopupShop.transform, "Shop");
        // ShopExit is wired to BtnExitClick here. Exit in the upgrade popup below is only stored
        // in BtnExit and gets no listener in this builder.
        Btn("ShopExit", map.PopupShop.transform, map.BtnExitClick);
        map.PopupUpgrade = Inactive(Obj("PopupUpgrade", canvas));
        map.BtnPow = Btn("Pow", map.PopupUpgrade.transform);
        // Power is the upgrade bar, an Image using the power_bar sprite.
        map.Power = Obj("Power", map.PopupUpgrade.transform);
        map.Power.AddComponent<Image>().sprite = Art("power_bar");
        map.TextCost = Txt("TextCost", map.PopupUpgrade.transform);
        map.BtnExit = Btn("Exit", map.PopupUpgrade.transform);
        var mapLevel = Obj("MapLevel", canvas).AddComponent<MapLevel>();
        // Home calls MapLevel.Back.
        Btn("Home", mapLevel.transform, mapLevel.Back);

        GameObject scroll = Obj("ScrollView", canvas);
        // ScrollRect and ScrollLevel share the ScrollView object. ScrollLevel gets the background
        // Image whose material offset "show" prints.
        var rect = scroll.AddComponent<ScrollRect>();
        var scrollLevel = scroll.AddComponent<ScrollLevel>();
        scrollLevel.IMG = Obj("Background", scroll.transform).AddComponent<Image>();
        scrollLevel.IMG.sprite = Art("map_background");
        scrollLevel.IMG.material = new Material("map_background");
        // The starting scroll position is recorded before the listener is added, so the first
        // scroll is compared with it. The ScrollRect here starts at (1, 1).
        scrollLevel._oldPos = rect.normalizedPosition;
        // Every change of normalizedPosition, as from "scroll Y", calls ScrollBG with the rect.
        // The new value v itself is not passed on.
        rect.onValueChanged.AddListener(v => scrollLevel.ScrollBG(rect));

        var levels = Obj("Levels", scroll.transform).AddComponent<LevelControler>();
        levels.lvOn = Art("lvOn");
        levels.lvPlay = Art("lvPlay");
        levels.lvLock = Art("lvLock");
        levels.lvBoss = Art("lvBoss");
        levels.StarOn = Art("StarOn");
        levels.StarOff = Art("StarOff");
        Sprite dong = Art("dong"), bac = Art("bac"), vang = Art("vang");
        // Thirty level buttons alternate between x = -100 and x = 100 and climb by 150: Level1 is
        // at (-100, 0), Level2 at (100, 150) and Level30 at (100, 4350).
        for (int i = 0; i < 30; i++)
        {
            GameObject go = Obj("Level" + (i + 1), levels.transform, (i % 2) * 200 - 100, i * 150);
            // The Button gets no listener here, and the Image no sprite.
            go.AddComponent<Button>();
            go.AddComponent<Image>();
            var item = go.AddComponent<LevelItem>();
            item.Content = Txt("Content", go.transform);
            item.text = Obj("text", go.transform);
            item.Stars = new List<Image>();
            // Three star Images per level, named Star1 to Star3.
            for (int s = 0; s < 3; s++) item.Stars.Add(Obj("Star" + (s + 1), go.transform).AddComponent<Image>());
            // The box starts hidden.
            item.box = Inactive(Obj("box", go.transform));
            item.box.AddComponent<Image>();
            // The dong, bac and vang sprites are shared by all thirty items.
            item.dong = dong;
            item.bac = bac;
            item.vang = vang;
        }
        // planelv also gets a RectTransform, passed through Obj's type list.
        Obj("planelv", canvas, 0, 0, typeof(RectTransform)).AddComponent<Image>().sprite = Art("planelv");
    }

    /// <summary>
    /// Each row is a flat list of x, y pairs, so its length must stay even. Lever1 turns row i into
    /// the waypoints of Path i, with z = 0. Row 0 gives (-3.5, 4), (-1.5, 3), (-0.2, 2). Row 9 has
    /// just two points. Rows 10 to 15 start and end at (0, 2.5), so they close into loops.
    /// </summary>
    static readonly float[][] Paths =
    {
        new[] { -3.5f, 4, -1.5f, 3, -0.2f, 2 },
        new[] { 3.5f, 4, 1.5f, 3, 0.2f, 2 },
        new[] { -3.5f, 2, -1, 1, 0, 2.5f },
        new[] { 0, 6, 0, 4, 0, 2.5f },
        new[] { 3.5f, 2, 1, 1, -0.2f, 3 },
        new[] { -3.5f, 5.5f, -0.5f, 4, 0.2f, 3.5f },
        new[] { 3.5f, 5.5f, 0.5f, 4, -0.2f, 1.5f },
        new[] { -2, 6, -1, 2, 0.2f, 1.5f },
        new[] { 2, 6, 1, 2, 0, 3.5f },
        new float[] { 0, 6, 0, 3 },
        new[] { 0, 2.5f, -1.5f, 3.5f, 1.5f, 3.5f, 0, 2.5f },
        new[] { 0, 2.5f, 1.5f, 2, 1.5f, 4, -1.5f, 4, -1.5f, 2, 0, 2.5f },
        new[] { 0, 2.5f, -1.8f, 2.5f, 0, 4, 1.8f, 2.5f, 0, 2.5f },
        new[] { 0, 2.5f, 1, 1.5f, -1, 1.5f, 0, 2.5f },
        new[] { 0, 2.5f, -1, 4, 1, 4, 0, 2.5f },
        new[] { 0, 2.5f, 1.8f, 3, 0, 3.8f, -1.8f, 3, 0, 2.5f },
    };

    /// <summary>
    /// Enemy kinds with these indexes become bosses. A boss gets the Boss_1 tag, a 1.6 × 1.2 body,
    /// a collider disabled at the start and a score of 1000.
    /// </summary>
    static readonly int[] BossKinds = { 6, 7, 8, 9, 11, 12 };

    /// <summary>
    /// The sprite is named after the object and sized w × h world units.
    /// </summary>
    static GameObject Prefab(string name, Transform holder, string tag, float w, float h)
    {
        GameObject go = Obj(name, holder);
        go.tag = tag;
        go.AddComponent<SpriteRenderer>().sprite = Art(name, w, h);
        return go;
    }

    /// <summary>
    /// A generic helper, so a PolygonCollider2D can be sized the same way. The constraint accepts
    /// it because it derives from BoxCollider2D in the engine classes used here.
    /// </summary>
    static T Shape<T>(GameObject go, float w, float h) where T : BoxCollider2D
    {
        T box = go.AddComponent<T>();
        box.size = new Vector2(w, h);
        return box;
    }

    /// <summary>
    /// An untagged 0.5 × 0.5 template carrying a single script.
    /// </summary>
    static GameObject Explosion<T>(string name, Transform holder) where T : MonoBehaviour
    {
        GameObject go = Prefab(name, holder, "Untagged", 0.5f, 0.5f);
        go.AddComponent<T>();
        return go;
    }

    static void Lever1()
    {
        // CameraShake goes on the camera that Common returns, so shaking moves the main camera.
        Common().AddComponent<CameraShake>();
        // Templates live under this inactive holder, which keeps them out of physics and out of
        // "show".
        Transform holder = Inactive(Obj("Prefabs")).transform;

        Transform paths = Obj("PathsEnemy").transform;
        for (int i = 0; i < Paths.Length; i++)
        {
            var path = Obj("Path" + i, paths).AddComponent<DOTweenPath>();
            // Each pair becomes one waypoint. An odd-length row would read past its end.
            for (int p = 0; p < Paths[i].Length; p += 2) path.wps.Add(new Vector3(Paths[i][p], Paths[i][p + 1], 0));
        }

        var explosionEnemy = Explosion<explosions_script>("ExplosionEnemy", holder);
        var explosionSmall = Explosion<explosions_script>("ExplosionSmall", holder);
        var laser = Explosion<laserGreenShot>("laserGreenShot", holder);
        var explosionLost = Explosion<explosion_popup>("ExplosionLost", holder);

        // Three enemy bullets, DanEnemy0 to DanEnemy2, with speeds 2, 2.5 and 3. Each has a circle
        // of radius 0.08, half its 0.16 sprite.
        var danEnemy = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            GameObject b = Prefab("DanEnemy" + i, holder, "DanEnemy", 0.16f, 0.16f);
            b.AddComponent<CircleCollider2D>().radius = 0.08f;
            b.AddComponent<DanEnemy>().speed = 2 + i * 0.5f;
            danEnemy.Add(b);
        }
        GameObject rocket = Prefab("Rocket", holder, "Rocket", 0.1f, 0.3f);
        Shape<BoxCollider2D>(rocket, 0.1f, 0.3f);
        // The rocket moves with the same DanEnemy script as the bullets, at that script's default
        // speed.
        rocket.AddComponent<DanEnemy>();

        var bullets = new List<GameObject>();
        // Player bullets Dan1 to Dan4 take TypeDan values 0 to 3 and speed 8. They score 100 + 20
        // × i, giving 100, 120, 140 and 160.
        for (int i = 0; i < 4; i++)
        {
            GameObject b = Prefab("Dan" + (i + 1), holder, "BulletPlayer", 0.1f, 0.3f);
            Shape<BoxCollider2D>(b, 0.1f, 0.3f);
            var dan = b.AddComponent<DanControler>();
            dan._typeDan = (DanControler.TypeDan)i;
            dan.speed = 8;
            dan.scoreDan = 100 + 20 * i;
            bullets.Add(b);
        }

        var items = new List<GameObject>();
        for (int i = 0; i < 4; i++)
        {
            GameObject item = Prefab("ItemDan" + i, holder, "ItemBullet", 0.4f, 0.4f);
            // Pickups fall under a reduced gravity: 0.2 here, 0.5 for the star and 0.3 for
            // TangMau. The star therefore drops fastest.
            item.AddComponent<Rigidbody2D>().gravityScale = 0.2f;
            Shape<BoxCollider2D>(item, 0.4f, 0.4f);
            // ID 0 to 3 matches the item's position in itemVatPhamDan.
            item.AddComponent<itemDanControl>().ID = i;
            items.Add(item);
        }
        GameObject star = Prefab("StarDiem", holder, "StarDiem", 0.3f, 0.3f);
        star.AddComponent<Rigidbody2D>().gravityScale = 0.5f;
        star.AddComponent<CircleCollider2D>().radius = 0.15f;
        star.AddComponent<StarDiem>();
        GameObject tangMau = Prefab("TangMau", holder, "Untagged", 0.4f, 0.4f);
        tangMau.AddComponent<Rigidbody2D>().gravityScale = 0.3f;
        Shape<BoxCollider2D>(tangMau, 0.4f, 0.4f);
        tangMau.AddComponent<TangMau>();

        var enemies = new List<GameObject>();
        // Fourteen kinds, Enemy0 to Enemy13. Those outside BossKinds get the enemyShip tag, a 0.6
        // box and a score of 50.
        for (int kind = 0; kind < 14; kind++)
        {
            bool boss = BossKinds.Contains(kind);
            GameObject e = Prefab("Enemy" + kind, holder, boss ? "Boss_1" : "enemyShip", boss ? 1.6f : 0.6f, boss ? 1.2f : 0.6f);
            if (boss) Shape<PolygonCollider2D>(e, 1.6f, 1.2f).enabled = false;
            else Shape<BoxCollider2D>(e, 0.6f, 0.6f);
            var ship = e.AddComponent<EnemyShip>();
            ship.ScoreValue = boss ? 1000 : 50;
            // Each ship gets its own copy of the list of three bullet templates, so changing one
            // ship's list leaves the others alone.
            ship.DanEnemy = new List<GameObject>(danEnemy);
            ship.ExplosionEnemy = explosionEnemy;
            ship.StarDiem = star;
            ship.vaChamColor = new Color(1, 0.3f, 0.3f, 1);
            // Kind 9 alone also carries a RocketLauncher child 0.5 units below it, firing the
            // rocket template.
            if (kind == 9) Obj("RocketLauncher", e.transform, 0, -0.5f).AddComponent<DanRocket>().rocket = rocket;
            enemies.Add(e);
        }

        Transform canvas = Obj("Canvas").transform;
        var manager = Obj("ManagerController").AddComponent<ManagerController>();
        manager.listQuaiPrefab = enemies;
        manager.itemVatPhamDan = items;
        manager.StarDiem = star;
        manager.TangMau = tangMau;
        // The laser shot template serves as ManagerController's ExplosionDan.
        manager.ExplosionDan = laser;

        var spawner = Obj("SpawnEnemyPath").AddComponent<SpawnEnemyPath>();
        // The spawner uses Enemy1, an ordinary ship because 1 is not in BossKinds.
        spawner.enemy = enemies[1];
        spawner.listobj = new List<GameObject>();

        // The player starts at (0, -3), tagged Player, with a circle of radius 0.3.
        GameObject player = Obj("player", null, 0, -3);
        player.tag = "Player";
        player.AddComponent<SpriteRenderer>().sprite = Art("player", 0.7f, 0.7f);
        player.AddComponent<CircleCollider2D>().radius = 0.3f;
        var animator = player.AddComponent<Animator>();
        var control = player.AddComponent<PlayerControler>();
        control.speed = 60;
        var health = player.AddComponent<healthBar>();
        player.AddComponent<PlayerHealthBar>();
        // Eat is a separate 0.6 box at the player's centre, tagged Eat, and gives pickups their
        // own contact.
        GameObject eat = Obj("Eat", player.transform);
        eat.tag = "Eat";
        Shape<BoxCollider2D>(eat, 0.6f, 0.6f);
        GameObject gun = Obj("Gun", player.transform, 0, 0.4f);
        // Gun and Gun2 sit 0.4 and 0.3 above the player, and each gets its own copy of the four
        // bullet templates. PlayerControler is given Gun.
        gun.AddComponent<Bullet_Player>().bullet_player = new List<GameObject>(bullets);
        control.bullet = gun;
        Obj("Gun2", player.transform, 0, 0.3f).AddComponent<DanPlayer>().bullet_player = new List<GameObject>(bullets);
        GameObject pet = Obj("Pet", player.transform, -0.6f, -0.2f);
        pet.AddComponent<SpriteRenderer>().sprite = Art("pet", 0.3f, 0.3f);
        var petScript = pet.AddComponent<Pet_Script>();
        // The pet fires Dan1 from its own transform at fireRate 1.
        petScript.shot = bullets[0];
        petScript.shotSpawn1 = pet.transform;
        petScript.fireRate = 1;
        GameObject shield = Obj("Baove", player.transform);
        shield.AddComponent<SpriteRenderer>().sprite = Art("shield", 1, 1);
        shield.AddComponent<MangBaoVe>();

        Transform hud = Obj("HUD", canvas).transform;
        health.animator = animator;
        health.player = player;
        // The shield object Baove is handed to the health bar as Baoveobj.
        health.Baoveobj = shield;
        health.Bar = Obj("HealthBar", hud);
        health.Bar.AddComponent<Image>().sprite = Art("health");
        health.level = Txt("level", hud);
        health.ScorePlayer = Txt("Score", hud, "0");
        health.mangText = Txt("mang", hud);
        health.textProtect = Txt("ProtectCount", hud);
        health.textUlti = Txt("UltimateCount", hud);
        health.ExplosionEnemy = explosionEnemy;
        // The player's explosion reuses ExplosionEnemy. Star, item and DinhDan explosions share
        // ExplosionSmall.
        health.ExplosionPlayer = explosionEnemy;
        health.ExplosionStar = explosionSmall;
        health.ExplosionItem = explosionSmall;
        health.ExplosionDinhDan = explosionSmall;
        health.ExplosionLost = explosionLost;
        // The Protect and Ultimate HUD buttons call healthBar.Showprotected and
        // PlayerControler.Ultimate.
        Btn("Protect", hud, health.Showprotected);
        Btn("Ultimate", hud, control.Ultimate);

        var pause = Obj("PauseController", canvas).AddComponent<Pause>();
        Btn("Pause", hud, pause.PauseScreen);
        // Unlike the other popups, popUpPause starts active, with Resume and TimeToggle inside it.
        pause.popUpPause = Obj("popUpPause", canvas);
        Btn("Resume", pause.popUpPause.transform, pause.btnResume);
        var toggle = pause.popUpPause.AddComponent<PopUp>();
        Btn("TimeToggle", pause.popUpPause.transform, toggle.PauseScreen);
        pause.ShowLevel = Txt("ShowLevel", pause.popUpPause.transform);

        // The boss health bar stays hidden until something activates it.
        manager.thanhmauBoss = Inactive(Obj("thanhmauBoss", canvas));
        Obj("healthBarBoss", manager.thanhmauBoss.transform).AddComponent<Image>().sprite = Art("boss_health");

        manager.popUpWIn = Inactive(Obj("popUpWIn", canvas));
        // The win popup starts hidden at half scale.
        manager.popUpWIn.transform.localScale = Vector3.one * 0.5f;
        manager.popUpWIn.AddComponent<PopUpWinDoMove>();
        Btn("Next", manager.popUpWIn.transform, manager.btnNextLevel);
        // Restart and Map on the win popup call the same ManagerController handlers as RestartLost
        // and MapLost on the lose popup below.
        Btn("Restart", manager.popUpWIn.transform, manager.btnRestartLevel);
        Btn("Map", manager.popUpWIn.transform, manager.btnLoadMapLever);
        manager.ScorePlayer = Txt("ScoreWin", manager.popUpWIn.transform);
        manager.HightScore = Txt("HighScoreWin", manager.popUpWIn.transform);
        manager.Coin = Txt("CoinWin", manager.popUpWIn.transform);
        // Makes one of the three win stars, star1 to star3. Each starts hidden with the StarOn
        // sprite.
        GameObject WinStar(int n)
        {
            GameObject s = Inactive(Obj("star" + n, manager.popUpWIn.transform));
            s.AddComponent<Image>().sprite = Art("StarOn");
            return s;
        }
        manager.star1 = WinStar(1);
        manager.star2 = WinStar(2);
        manager.star3 = WinStar(3);
        manager.youwon = Inactive(Obj("youwon", canvas));
        manager.youwon.AddComponent<Image>().sprite = Art("youwon");

        health.popUpLost = Inactive(Obj("popUpLost", canvas));
        Btn("RestartLost", health.popUpLost.transform, manager.btnRestartLevel);
        Btn("MapLost", health.popUpLost.transform, manager.btnLoadMapLever);
        health.ScorePlayerLost = Txt("ScoreLost", health.popUpLost.transform);
        health.highScore = Txt("HighScoreLost", health.popUpLost.transform);

        // An 8 × 13 box at the origin carrying Destroyobj.
        Shape<BoxCollider2D>(Obj("Bounds"), 8, 13).gameObject.AddComponent<Destroyobj>();
        GameObject background = Obj("Background");
        // The background sits at z = 10. It scrolls two materials, space1 and space2, and its
        // MeshRenderer is given no material here.
        background.transform.position = new Vector3(0, 0, 10);
        background.AddComponent<MeshRenderer>();
        var scrolling = background.AddComponent<ScrollingBackground>();
        scrolling.mat1 = new Material("space1");
        scrolling.mat2 = new Material("space2");
    }
}
