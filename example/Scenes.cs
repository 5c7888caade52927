// The start: builds each scene that the game loads, its objects wired as the Inspector would. Art,
// sounds and effects are blank placeholders.
using System;
using System.Linq;
using System.Reflection;
using Soomla.Store.HumanVsRobots;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of the scene that PlayerLoop asks for by name: Build picks a builder, and
/// each builder creates objects with Make in the open scene, adds their components and fills the
/// scripts' fields directly. Objects that scripts clone are either marked with Template or made
/// inactive, as the shots are. Levels gives the build order of ten names: MainMenuScene is 0,
/// characterSelection is 1, the seven heroes are 2 to 8 and Retry is 9.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order counts: CharacterSelection lays out the heroes in this order, and Run takes three
	/// heroes in a row from it.
	/// </summary>
	public static readonly string[] Heroes = { "Rumbo", "Pinky", "Captain Spacey", "Clive Cop", "Ninja Go Ninja", "Pirate Pilt", "Snow Man" };
	/// <summary>The build settings: level 0 is MainMenuScene.</summary>
	public static readonly string[] Levels = new[] { "MainMenuScene", "characterSelection" }.Concat(Heroes).Concat(new[] { "Retry" }).ToArray();

	public static void Build(string level)
	{
		// Any name that is not one of the three fixed scenes is treated as a hero and goes to Run.
		if (level == "MainMenuScene")
			MainMenu();
		else if (level == "characterSelection")
			CharacterSelection();
		else if (level == "Retry")
			Retry();
		else
			Run(level);
	}

	static void MainMenu()
	{
		GameObject store = Make("IAP");
		// The tags let GameObject.FindGameObjectWithTag find these objects while they are active.
		store.tag = "IAP";
		store.AddComponent<IAPManager>();
		GameObject ads = Make("AdMob");
		ads.tag = "Admob";
		ads.AddComponent<AdMobScript>();
		Sound("GameLaunchSound").AddComponent<gameLaunchSoundController>();

		GameObject menu = Sound("MainMenu");
		var controller = menu.AddComponent<MainMenuSceneController>();
		// This is the AudioSource that Sound added to the same menu object.
		controller.gameLaunchAudio = menu.audio;
		controller.googleAnalytics = menu.AddComponent<GoogleAnalyticsV3>();
		controller.inAppGO = store;
		controller.mainScreenPanel = Make("MainScreenPanel", menu);
		controller.coinsValue = Label("CoinsValue", controller.mainScreenPanel);
		controller.highScoreValue = Label("HighScoreValue", controller.mainScreenPanel);
		// The panel starts inactive, so activeInHierarchy is false for its children too, and Find
		// and Game.Objects skip them until a script activates the panel.
		controller.settingsPanel = Make("SettingsPanel", menu, active: false);
		controller.soundImage = Make("SoundButton", controller.settingsPanel).AddComponent<UISprite>();
		controller.musicImage = Make("MusicButton", controller.settingsPanel).AddComponent<UISprite>();
		controller.removeAdsButton = Make("RemoveAdsButton", controller.settingsPanel);
		controller.tutorialPanel = Make("TutorialPanel", menu, active: false);
		// Creates TutorialPage1 to TutorialPage3 under the tutorial panel.
		controller.tutorialSprites = Enumerable.Range(1, 3).Select(i => Make("TutorialPage" + i, controller.tutorialPanel)).ToArray();
	}

	static void CharacterSelection()
	{
		var manager = Make("CharacterManager").AddComponent<characterManager>();
		// Creates one root object per hero, in the same order as Heroes.
		manager.characterArray = Heroes.Select(hero => Make(hero)).ToArray();
		manager.nextBtn = Make("NextButton");
		manager.prevBtn = Make("PreviousButton");
		manager.selectCharacterButton = Make("SelectButton");
		manager.unlockButton = Make("UnlockButton", active: false);
		// prices[i] is the object for the i-th amount, which is why the assignments below follow
		// the same order.
		GameObject[] prices = new[] { 250, 500, 750, 1000, 1250, 1500 }.Select(price => Make("Price" + price)).ToArray();
		manager._250coins = prices[0];
		manager._500coins = prices[1];
		manager._750coins = prices[2];
		manager._1000coins = prices[3];
		manager._1250coins = prices[4];
		manager._1500coins = prices[5];
		// A null parent puts the label at the scene root.
		manager.totalCoinsCount = Label("TotalCoins", null);
		Sound("Music").AddComponent<characterSelectionMusicManager>();
	}

	static void Retry()
	{
		GameObject screen = Make("RetryScreen");
		var controller = screen.AddComponent<RetryScreenController>();
		controller.googleAnalytics = screen.AddComponent<GoogleAnalyticsV3>();
		controller.currentScoreValue = Label("ScoreValue", screen);
		controller.highScoreValue = Label("BestScoreValue", screen);
		controller.coinsValue = Label("CoinsValue", screen);
		controller.totalCoins = Label("TotalCoinsValue", screen);
		controller.removeAdsButton = Make("RemoveAdsButton", screen);
	}

	/// <summary>The run, one builder for every hero: the named hero is the first of the three the scene holds.</summary>
	static void Run(string hero)
	{
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var hud = camera.AddComponent<HUDScript>();
		hud.score = Label("Score", camera);
		hud.coins = Label("Coins", camera);
		hud.livesRemaining = Label("Lives", camera);
		// Each icon gets an Image; Game.Labels counts an icon as a life shown only when its
		// colour's alpha is exactly 1.
		hud.livesR = Enumerable.Range(1, 3).Select(i => Make("Life" + i, camera)).ToList();
		hud.livesR.ForEach(icon => icon.AddComponent<Image>());

		GameObject sounds = Make("Sounds");
		foreach (string tag in new[] { "coinSound", "jumpSound", "fireSound", "hurtPlayerSound" })
			Sound(tag, sounds).tag = tag;
		sounds.AddComponent<SoundsController>();
		Sound("Music").AddComponent<gamePlaySoundController>();
		Sound("MusicCheck").AddComponent<checkMusic>();
		Sound("SoundCheck").AddComponent<checkSound>();

		// The player stands at x -10 and has an AudioSource, because it is built through Sound.
		GameObject player = Sound("Player", x: -10f);
		player.tag = "Player";
		player.AddComponent<Collider>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<Animator>();
		player.AddComponent<MoveCharacter>();
		var jump = player.AddComponent<JumpScript>();
		jump.character = player;
		jump.jumpSound = new AudioClip();
		var pickup = player.AddComponent<CoinCollectionScript>();
		pickup.coinEffect = Template(Make("CoinEffect"));
		pickup.coinSound = new AudioClip();
		player.AddComponent<AnimTriggers>();
		// For example, "Snow Man" has index 6, so the three heroes are Snow Man, Rumbo and Pinky,
		// because the index wraps modulo 7. They become inactive children of the player.
		int first = Array.IndexOf(Heroes, hero);
		Make("MainSceneController").AddComponent<MainSceneController>().availablePlayers =
			Enumerable.Range(0, 3).Select(i => Make(Heroes[(first + i) % Heroes.Length], player, active: false)).ToArray();

		Make("JumpButton").AddComponent<jumpManager>().character = player;
		// The bullet sits at the root at x -9, one unit right of the player, and stays inactive.
		GameObject bullet = Shot("Bullet", null, -9f);
		bullet.AddComponent<DestroyEnemy>().destroyEnemyEffect = Template(Make("EnemyKilledEffect"));
		var fire = Make("FireButton").AddComponent<FiringScript>();
		fire.bullet = bullet;
		fire.fireSound = new AudioClip();
		fire.fireEffect = Template(Make("MuzzleFlash"));

		Background();
		// Every spawner stands at x 40, 50 units to the right of the player.
		var platforms = Make("PlatformSpawner", x: 40f).AddComponent<SpawnGenerator>();
		platforms.platformspawner = new[] { Platform("LargePlatform"), Platform("SmallPlatform") };
		platforms.spawnMin = 2;
		platforms.spawnMax = 5;
		var coins = Make("CoinSpawner", x: 40f).AddComponent<CoinSpawnScript>();
		coins.obj = new[] { Pickup<CoinGenerator>("Coin", "coins") };
		// These are the y values a coin can take when it spawns.
		coins.randomValuesYArray = new[] { 0, 3, 6 };
		coins.spawnMin = 1;
		coins.spawnMax = 3;
		var lives = Make("ExtraLifeSpawner", x: 40f).AddComponent<ExtraLifeSpawner>();
		lives.extraLife = Pickup<HealthScript>("ExtraLife");
		lives.randomValuesYArray = new[] { 2, 5 };
		lives.spawnMin = 4;
		lives.spawnMax = 8;
		var flying = Make("FlyingRobotSpawner", x: 40f, y: 8f).AddComponent<flyingRobotSpawnScript>();
		flying.obj = new[] { Pickup<RobotEnemies>("FlyingRobot", "enemy"), Pickup<generateFlyingRockets>("FlyingRocket", "enemy") };
		flying.spawnMin = 2;
		flying.spawnMax = 5;
		var enemies = Make("EnemySpawner", x: 40f).AddComponent<SpawnScript>();
		enemies.obj = new[]
		{
			Pickup<EnemiesScript>("Enemy", "enemy", enemy => enemy.bullet = Shot("EnemyBullet", enemy.gameObject, -1f)),
			Pickup<BuzzsawScript>("Buzzsaw", "enemy"),
			Pickup<RocketScript>("RocketLauncher", "enemy", launcher =>
			{
				launcher.missile = Shot("Missile", launcher.gameObject, -1f);
				// The exhaust is a child one unit to the right, so every copy of the launcher gets
				// its own exhaust.
				launcher.rocketEffectGO = Make("Exhaust", launcher.gameObject, x: 1f);
			}),
			Pickup<CactusScript>("Cactus"),
			Pickup<DecreasePlayerLife>("Spikes"),
			Pickup<PowerupScript>("Powerup")
		};
		enemies.spawnMin = 2;
		enemies.spawnMax = 5;

		// The destroyer sits 20 units below the origin.
		GameObject destroyer = Make("Destroyer", y: -20f);
		destroyer.AddComponent<Collider>();
		destroyer.AddComponent<DestroyerScript>();
		GameObject sign = Make("Sign");
		sign.AddComponent<SpriteRenderer>();
		sign.AddComponent<SpriteChanger>().spriteArray = Enumerable.Range(1, 4).Select(i => new Sprite { name = "Sign" + i }).ToArray();
		GameObject sparks = Make("Sparks");
		sparks.AddComponent<ParticleSystem>();
		sparks.AddComponent<Renderer>();
		sparks.AddComponent<particleSystemScript>();
		GameObject miniMap = Make("MiniMapCamera");
		miniMap.AddComponent<Camera>();
		var viewport = miniMap.AddComponent<UIViewport>();
		// The corners are the screen points (100, 200) and (300, 100).
		viewport.topLeft = Make("MiniMapTopLeft", x: 100f, y: 200f).transform;
		viewport.bottomRight = Make("MiniMapBottomRight", x: 300f, y: 100f).transform;
		GameObject alien = Make("Alien", x: 20f);
		alien.AddComponent<Collider>().isTrigger = true;
		alien.AddComponent<alienScript>();
		GameObject chamitoo = Make("Chamitoo", x: 30f);
		chamitoo.AddComponent<Collider>();
		chamitoo.AddComponent<Chamitoo>();
	}

	/// <summary>Every layer that backgroundGenerator names; the second of each pair starts 20 units right.</summary>
	static void Background()
	{
		var generator = Make("Background").AddComponent<backgroundGenerator>();
		// Fills each public GameObject field through reflection. A field whose name ends in "2"
		// starts at x 20, and every other field starts at x 0.
		foreach (FieldInfo field in typeof(backgroundGenerator).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(generator, Layer(field.Name, field.Name.EndsWith("2") ? 20f : 0f));
		// The array field is not a GameObject field, so the loop above leaves it alone and it is
		// filled here with largePlatform1 to largePlatform7.
		generator.largePlatforms = Enumerable.Range(1, 7).Select(i => Layer("largePlatform" + i, 0f)).ToArray();
	}

	static GameObject Layer(string name, float x)
	{
		GameObject layer = Make(name, x: x);
		layer.AddComponent<SpriteRenderer>();
		return layer;
	}

	static GameObject Platform(string name)
	{
		GameObject platform = Make(name);
		platform.tag = "onGround";
		platform.AddComponent<Collider>();
		platform.AddComponent<GeneratePlatforms>();
		// The edge is a child at local x 5 with its own collider, so Instantiate copies it
		// together with the platform.
		Make("PlatformEdge", platform, x: 5f).AddComponent<Collider>();
		// The platform is marked only after its child is attached, so the template already
		// contains the edge.
		return Template(platform);
	}

	/// <summary>
	/// A prefab that touches as a trigger, with its script; the script's effects and sounds are
	/// blank placeholders until wire sets its own.
	/// </summary>
	static GameObject Pickup<T>(string name, string tag = "Untagged", Action<T> wire = null) where T : MonoBehaviour, new()
	{
		GameObject go = Make(name);
		go.tag = tag;
		go.AddComponent<Collider>().isTrigger = true;
		T script = go.AddComponent<T>();
		// Each public GameObject field gets its own new template object named after the field, and
		// each AudioClip field gets an empty clip.
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Template(Make(field.Name)));
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip());
		// wire runs last, so any field it sets replaces the value the loop put there.
		wire?.Invoke(script);
		return Template(go);
	}

	/// <summary>An inactive shot that a script clones: it flies by its Rigidbody and touches as a trigger.</summary>
	static GameObject Shot(string name, GameObject parent, float x)
	{
		// The shot is inactive, so it takes no part in the scene itself; only its copies act.
		GameObject shot = Make(name, parent, x: x, active: false);
		shot.AddComponent<Rigidbody>();
		shot.AddComponent<Collider>().isTrigger = true;
		return shot;
	}

	static GameObject Template(GameObject go)
	{
		// Object.Instantiate checks the prefab flag and activates each copy of a marked object.
		PlayerLoop.MakePrefab(go);
		return go;
	}

	static GameObject Sound(string name, GameObject parent = null, float x = 0f)
	{
		// x is passed as Make's third argument, its x position; y stays 0.
		GameObject go = Make(name, parent, x);
		go.AddComponent<AudioSource>();
		return go;
	}

	static UILabel Label(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<UILabel>();
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f, bool active = true)
	{
		var go = new GameObject(name);
		// The parent is set before the local position. The parent setter keeps the world position,
		// so setting the parent afterwards would shift the local position by the parent's offset.
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		// An inactive object also makes all of its children inactive in the hierarchy.
		go.SetActive(active);
		return go;
	}
}
