/*
 * Plays Rumbo's run and checks its rules: the hero, tints and volumes chosen at start, background
 * scrolling, score growth, lives and their HUD icons, the destroyer, jumping, bullets, spawners,
 * scene effects, and a flip mode assembled by hand from its scripts. Objects come from the run's
 * spawners through Spawn, contacts through game.Touch, and time passes through game.Step and
 * game.Wait, the player loop firing FixedUpdate once per 0.02 s of game time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests : GameTest
{
	HUDScript Hud { get { return game.Get<HUDScript>(); } }
	GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }

	/// <summary>The run that collected one coin ended: Retry loaded with the score, best, coins and total saved.</summary>
	void AssertRunSaved(int score, int totalCoins)
	{
		Assert.Equal("Retry", Application.loadedLevelName);
		Assert.Equal(score, PlayerPrefs.GetInt("myScore"));
		Assert.Equal(score, PlayerPrefs.GetInt("CurrentScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentCoins"));
		Assert.Equal(totalCoins, PlayerPrefs.GetInt("totalCoins"));
	}

	float Alpha(int icon)
	{
		// Alpha of a life icon in the HUD: 1 for a life still held, 0.1 for one lost.
		return Hud.livesR[icon].GetComponent<Image>().color.a;
	}

	[Fact]
	public void RunStartsWithTheSavedHeroItsTintAndTheVolumes()
	{
		PlayerPrefs.SetInt("setSound", 0);
		StartRun();
		GameObject[] heroes = game.Get<MainSceneController>().availablePlayers;
		Assert.Equal(new[] { "Rumbo", "Pinky", "Captain Spacey" }, heroes.Select(h => h.name));
		Assert.Equal(new[] { true, false, false }, heroes.Select(h => h.activeSelf));
		Color tint = GameObject.Find("cloudsBack1").GetComponent<SpriteRenderer>().color;
		// The saved hero gets the tint (1, 158/255, 158/255) on the back clouds, while the lava
		// keeps full green.
		Assert.Equal(new[] { 1f, 158 / 255f, 158 / 255f }, new[] { tint.r, tint.g, tint.b });
		Assert.Equal(1f, GameObject.Find("lavaFire1").GetComponent<SpriteRenderer>().color.g);
		foreach (string tag in new[] { "coinSound", "jumpSound", "fireSound", "hurtPlayerSound" })
			Assert.Equal(0f, GameObject.FindGameObjectWithTag(tag).GetComponent<AudioSource>().volume);
		Assert.Equal(0f, game.Get<checkSound>().audio.volume);
		// With sound off, the effects and checkSound are silent, while music stays on: 0.8 for
		// gameplay music and 1 for checkMusic.
		Assert.Equal(0.8f, game.Get<gamePlaySoundController>().audio.volume);
		Assert.Equal(1f, game.Get<checkMusic>().audio.volume);
	}

	[Fact]
	public void BackgroundLayersScrollAndWrap()
	{
		StartRun();
		game.Wait(1.5f);
		Assert.Equal(-20f, game.Get<backgroundGenerator>().endPos);
		Assert.InRange(GameObject.Find("cloudsBack1").transform.position.x, -2.5f, -2f);
		Assert.InRange(GameObject.Find("lavaFire1").transform.position.x, 15f, 19.75f);
	}

	[Fact]
	public void ScoreRisesEachPhysicsStepAndWithCoinsAndPowerUps()
	{
		StartRun();
		int start = Hud.counter;
		game.Wait(1f);
		// About one point per physics step: 1 s at 0.02 s a step is 50 steps, and 49 to 51 allows
		// one step either way from rounding in the fixed-time loop.
		Assert.InRange(Hud.counter - start, 49, 51);
		Assert.Equal(Hud.counter.ToString(), Hud.score.text);

		int coins = Count("Coin"), before = Hud.counter;
		game.Touch("Coin");
		// A coin adds 10 points, or 11 if a physics step falls in between, and the collected coin
		// leaves the scene.
		Assert.InRange(Hud.counter - before, 10, 11);
		Assert.Equal(1, CoinGenerator.coinsCollected);
		Assert.Equal("1", Hud.coins.text);
		Assert.Equal(coins - 1, Count("Coin"));

		Spawn("Powerup");
		before = Hud.counter;
		game.Touch("Powerup");
		Assert.InRange(Hud.counter - before, 10, 11);
		Assert.Equal(0, Count("Powerup"));
	}

	[Fact]
	public void HitsDimLivesTheExtraLifeRestoresOneAndTheThirdLossEndsTheRun()
	{
		PlayerPrefs.SetInt("totalCoins", 5);
		StartRun();
		Spawn("Cactus");
		// Each hit dims the leftmost icon still lit: two hits dim icons 0 and 1, and the extra
		// life relights icon 1.
		game.Touch("Cactus");
		game.Touch("Cactus");
		Assert.Equal(new[] { 0.1f, 0.1f, 1f }, new[] { Alpha(0), Alpha(1), Alpha(2) });
		game.Touch("ExtraLife");
		Assert.Equal(new[] { 0.1f, 1f, 1f }, new[] { Alpha(0), Alpha(1), Alpha(2) });
		Assert.Equal(0, Count("ExtraLife"));

		game.Touch("Coin");
		game.Touch("Cactus");
		int score = Hud.counter;
		game.Touch("Cactus");
		// Total coins end at 6: the 5 saved before the run plus the one coin taken, after which
		// the run's coin counter is back to 0.
		AssertRunSaved(score, 6);
		Assert.Equal(0, CoinGenerator.coinsCollected);
	}

	[Fact]
	public void LivesNeverGoPastThreeNorBelowNone()
	{
		StartRun();
		// Taken at full lives, the extra life adds nothing, so one cactus hit still leaves only
		// icon 0 dim.
		game.Touch("ExtraLife");
		Spawn("Cactus");
		game.Touch("Cactus");
		Assert.Equal(new[] { 0.1f, 1f, 1f }, new[] { Alpha(0), Alpha(1), Alpha(2) });
		HUDScript hud = Hud;
		// Three more losses called straight on the HUD take lives past zero; the next frame must
		// load Retry without an exception in the log.
		for (int hit = 0; hit < 3; hit++)
			hud.decreaseLive(1);
		game.Step();
		Assert.Equal("Retry", Application.loadedLevelName);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void TheDestroyerEndsTheRunForThePlayerAndRemovesOthersWithTheirParent()
	{
		StartRun();
		int platforms = Count("LargePlatform") + Count("SmallPlatform");
		// The destroyer touching a platform's edge removes the whole platform, so the platform
		// count falls by one.
		game.Touch("Destroyer", "PlatformEdge");
		Assert.Equal(platforms - 1, Count("LargePlatform") + Count("SmallPlatform"));

		game.Touch("Coin");
		int score = Hud.counter;
		game.Touch("Destroyer");
		AssertRunSaved(score, 1);
	}

	[Fact]
	public void JumpTwiceThenLand()
	{
		StartRun();
		Rigidbody body = Player.rigidbody;
		Animator animator = Player.GetComponent<Animator>();
		game.Tap("Shooting");
		// One tap gives an upward speed of 62; after two more it is 102, and landing resets
		// jumpCount to 0, so the next tap raises it to 164.
		Assert.Equal(62f, body.velocity.y);
		Assert.Equal(1, animator.GetInteger("state"));
		game.Tap("Shooting");
		game.Tap("Shooting");
		Assert.Equal(102f, body.velocity.y);
		game.Touch("LargePlatform");
		Assert.Equal(0, JumpScript.jumpCount);
		Assert.Equal(2, animator.GetInteger("state"));
		game.Tap("Shooting");
		Assert.Equal(164f, body.velocity.y);
	}

	[Fact]
	public void BulletsFlyRightKillEnemiesAndGoAfterHalfASecond()
	{
		StartRun();
		Spawn("Enemy", 5f);
		int enemies = Count("Enemy");
		game.Tap("onFireClick");
		GameObject bullet = game.Objects().Single(o => o.name == "Bullet");
		// Bullets fly right at 80 and are gone half a second after firing.
		Assert.Equal(80f, bullet.rigidbody.velocity.x);
		game.Touch("Bullet", "Enemy");
		Assert.Equal(enemies - 1, Count("Enemy"));
		Assert.Contains("Enemy Killed", log.ToString());
		game.Wait(0.5f);
		Assert.Equal(0, Count("Bullet"));
	}

	[Fact]
	public void SpawnersMakeMoversThatGoLeftAndEnemiesThatShoot()
	{
		StartRun();
		GameObject coin = game.Objects().First(o => o.name == "Coin");
		float x = coin.transform.position.x;
		game.Step();
		// One frame moves a spawned coin 0.35 to the left, compared to three decimals.
		Assert.Equal(x - 0.35f, coin.transform.position.x, 3);

		GameObject saw = Spawn("Buzzsaw", -50f);
		Spawn("Enemy", -50f);
		Spawn("RocketLauncher", -50f);
		var shots = new HashSet<GameObject>();
		for (int frame = 0; frame < 150; frame++)
		{
			game.Step();
			// Shooters were placed at x -50, so only shots left of -45 are theirs; each must fly
			// left at 35, and 150 frames yield 3 enemy bullets and 2 missiles.
			shots.UnionWith(game.Objects().Where(o => o.transform.position.x < -45f && (o.name == "EnemyBullet" || o.name == "Missile")));
			Assert.All(shots.Where(s => s), s => Assert.Equal(-35f, s.rigidbody.velocity.x));
			// The buzzsaw moves up and down: near 5 at frame 60 and between 3 and 4 by the end.
			if (frame == 60)
				Assert.InRange(saw.transform.position.y, 4.5f, 5.5f);
		}
		Assert.Equal(3, shots.Count(s => s.name == "EnemyBullet"));
		Assert.Equal(2, shots.Count(s => s.name == "Missile"));
		Assert.InRange(saw.transform.position.y, 3f, 4f);

		game.Wait(3.5f);
		// After 3.5 s more, the first coin has left the scene while the spawner keeps making new
		// ones.
		Assert.False(coin);
		Assert.True(Count("Coin") > 1);
	}

	[Fact]
	public void SceneEffectsCycleSpritesSortParticlesFitTheViewportAndChamitooGoesHome()
	{
		StartRun();
		SpriteRenderer sign = game.Get<SpriteChanger>().GetComponent<SpriteRenderer>();
		Assert.Equal("Sign1", sign.sprite.name);
		game.Wait(4.1f);
		// The sign changes from Sign1 to Sign2 after about four seconds.
		Assert.Equal("Sign2", sign.sprite.name);
		Assert.Equal("FrontLayer", game.Get<particleSystemScript>().particleSystem.renderer.sortingLayerName);
		Camera miniMap = game.Get<UIViewport>().camera;
		// Pixel numbers on the 800 by 480 screen become viewport fractions: 500/800 = 0.625,
		// 340/480 ≈ 0.708, 200/800 = 0.25, 100/480 ≈ 0.208, with 100/480 also as orthographic
		// size.
		Assert.Equal(new Rect(500f / 800f, 340f / 480f, 200f / 800f, 100f / 480f), miniMap.rect);
		Assert.Equal(100f / 480f, miniMap.orthographicSize);
		game.Touch("Alien");
		Assert.Contains("29058732458723459083475348957398573429580347", log.ToString());
		game.Touch("Chamitoo");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void FlipModeRunsJumpsFiresSpawnsMirroredAndFlipsBothWays()
	{
		StartRun();
		// The flip mode's objects are assembled by hand, their fields set before game.Step so that
		// each script's Awake and Start run with them in place.
		var runner = new GameObject("FlipRunner");
		runner.AddComponent<Rigidbody>();
		runner.AddComponent<Animator>();
		var move = runner.AddComponent<MoveCharacterFlip>();
		move.bullet = new GameObject("FlipBullet");
		move.bullet.AddComponent<Rigidbody>();
		move.bullet.SetActive(false);
		var camera = new GameObject("FlipCamera");
		camera.transform.position = new Vector3(5f, 5f, -10f);
		camera.AddComponent<CameraRunnerFlip>();
		var spawner = new GameObject("FlipSpawner");
		spawner.transform.position = new Vector3(10f, 2f, 0f);
		var spawn = spawner.AddComponent<SpawnScriptFlip>();
		spawn.obj = game.Get<SpawnScript>().obj.Where(o => o.name == "Cactus").ToArray();
		spawn.spawnMin = 1f;
		spawn.spawnMax = 2f;
		var flipper = new GameObject("FlipSwitch");
		flipper.AddComponent<Collider>();
		flipper.AddComponent<FlipGame>().character = runner;
		game.Step();

		float x = runner.transform.position.x;
		game.Wait(1f);
		// The runner covers about 15 units in one second, so it moves at 15 per second.
		Assert.InRange(runner.transform.position.x - x, 14.9f, 15.1f);
		game.Key(KeyCode.Space);
		// One jump gives an upward speed of 19; two more presses bring it to 29.
		Assert.Equal(19f, runner.rigidbody.velocity.y, 3);
		Assert.Equal(1, runner.GetComponent<Animator>().GetInteger("state"));
		game.Key(KeyCode.Space);
		game.Key(KeyCode.Space);
		Assert.Equal(29f, runner.rigidbody.velocity.y, 3);
		Assert.Equal(new[] { 0f, 0f, -10f }, new[] { camera.transform.position.x, camera.transform.position.y, camera.transform.position.z });
		// The spawner at (10, 2) places its cactus mirrored at (-10, -2), and the camera has moved
		// from (5, 5) to (0, 0).
		Assert.Contains(game.Objects(), o => o.name == "Cactus" && o.transform.position.x == -10f && o.transform.position.y == -2f);

		game.Key(KeyCode.A);
		Assert.Equal(10f, game.Objects().Single(o => o.name == "FlipBullet").rigidbody.velocity.x);
		game.Wait(0.5f);
		Assert.Equal(0, Count("FlipBullet"));
		// A press in a frame that holds several physics steps fires once; a second shot works too.
		PlayerLoop.PressKey(KeyCode.A);
		// The key is held for this frame only: 0.05 s runs two physics steps and leaves 0.01, and
		// the 0.02 frame after it runs one more, so one bullet may exist.
		game.Step(0.05f);
		game.Step(PlayerLoop.fixedStep);
		Assert.Equal(10f, game.Objects().Single(o => o.name == "FlipBullet").rigidbody.velocity.x);
		Assert.DoesNotContain("Exception", log.ToString());

		game.Touch("FlipSwitch");
		// The first flip sets the three static flags and turns the runner's x angle to -1; a
		// second touch clears them all and sets it back to 0.
		Assert.True(SpawnScript.isColliderClicked && MoveCharacter.isColliderClicked && CamerRunnerScript.isFlipColliderClicked);
		Assert.Equal(-1f, runner.transform.eulerAngles.x);
		game.Touch("FlipSwitch");
		Assert.False(SpawnScript.isColliderClicked || MoveCharacter.isColliderClicked || CamerRunnerScript.isFlipColliderClicked);
		Assert.Equal(0f, runner.transform.eulerAngles.x);
	}
}
