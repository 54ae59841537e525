/*
 * Checks the game's behaviour end to end. Each test resets stored progress and every static bool
 * and int in the scripts' assembly, builds a level through Scenes.Build and runs its first frame.
 * It then drives the level with Scene.Frame, Program.Click, Program.Send and Input, and reads back
 * positions, shown texts, PlayerPrefs and statics. Named, Shown and the player properties look
 * objects up by name on each call, so they keep working after a scene is reloaded.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One short test for each job of ../shared/JOBS.md, then the rules the jobs rest on. Each builds its
/// scene with the example's builders and drives it as the example does: frames of the stand-in,
/// clicks and physics messages by name, input through the stand-in's Input.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Evaluates to 49600 / 10 * 0.02 = 99.2, the upward velocity the tests expect after a jump
	/// frame. The divisor equals the player's mass set in Scenes and the factor is one frame step,
	/// matching how Scene.Frame turns force into velocity.
	/// </summary>
	const float jumpSpeed = (50000 - 400) / 10f * Time.frameStep;

	static void Begin(int level, params (string key, int value)[] stored)
	{
		Begin(false, level, stored);
	}

	/// <summary>An empty PlayerPrefs but for the stored progress given, the scripts' statics set back, the level built and its first frame run.</summary>
	static void Begin(bool android, int level, params (string key, int value)[] stored)
	{
		// DeleteAll empties PlayerPrefs and writes the empty file. The stored values given are
		// then set in memory only, where the scripts read them through GetInt.
		PlayerPrefs.DeleteAll();
		foreach (var (key, value) in stored) PlayerPrefs.SetInt(key, value);
		// Sets every static bool to false and every static int to 0 in the assembly that holds
		// Kamera, so flags such as Kamera.oldumu and totals such as Score.toplam start fresh;
		// statics of other types keep their values.
		foreach (var field in typeof(Kamera).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
			if (field.FieldType == typeof(bool) || field.FieldType == typeof(int)) field.SetValue(null, field.FieldType == typeof(bool) ? false : 0);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.quitting = false;
		Input.acceleration = new Vector3(0, 0, 0);
		// A key still held from an earlier test is released here; the key-up this records is
		// cleared by EndFrame at the end of the first frame below.
		foreach (var key in new[] { KeyCode.A, KeyCode.D, KeyCode.Escape }) Input.Hold(key, false);
		Scenes.android = android;
		Scene.builder = Scenes.Build;
		Scene.Load(level);
		Scene.Frame();
	}

	static GameObject Named(string name)
	{
		// Unlike Program.Find, this also matches inactive objects such as prefabs; among clones of
		// one prefab it returns the one added to Scene.objects first.
		return Scene.objects.FirstOrDefault(o => o.name == name);
	}

	/// <summary>The text the object shows, or null where its GUIText is off.</summary>
	static string Shown(string name)
	{
		var text = Named(name).GetComponent<GUIText>();
		return text.enabled ? text.text : null;
	}

	static Transform PlayerTransform { get { return Named("Player").transform; } }
	static Rigidbody2D PlayerBody { get { return Named("Player").GetComponent<Rigidbody2D>(); } }
	static float CameraY { get { return Named("Kamera").transform.position.y; } }

	static void Frames(int count)
	{
		for (var i = 0; i < count; i++) Scene.Frame();
	}

	static void ClickOn(string name)
	{
		var place = Named(name).transform.position;
		Program.Click(place.x, place.y);
	}

	/// <summary>Frames in which the player stands just above the camera.</summary>
	static void Climb(int frames)
	{
		for (var i = 0; i < frames; i++)
		{
			// Putting the player one unit above the camera before each frame is the climbing the
			// scoring tests count. Each such frame adds one climb step to the score, 10 at tier 0,
			// so 20 frames show 200.
			PlayerTransform.position = new Vector3(0, CameraY + 1, 0);
			Scene.Frame();
		}
	}

	static void Die()
	{
		// This is 83 units under the camera, past the CameraY - 82 line that Job09 checks once the
		// game is over.
		PlayerTransform.position = new Vector3(0, CameraY - 83, 0);
		Scene.Frame();
	}

	static string[] ShopRow(float y)
	{
		// These are the three slot columns of a shop row. Vector3 == allows 1e-5, so the float
		// literals match the slots' places, and "(Clone)" is cut so the names compare with the
		// prefab names. First throws where no active object sits at a point.
		return new[] { -0.6f, 0.3f, 1.2f }
			.Select(x => Scene.objects.First(o => o.active && o.transform.position == new Vector3(x, y, 0)).name.Replace("(Clone)", ""))
			.ToArray();
	}

	[Fact]
	public void Job01_TouchOnStartButtonBaslaOrPlayLoadsTheGame()
	{
		Begin(0);
		Input.Touch(240, 500);
		Scene.Frame();
		// Camera.ScreenToWorldPoint maps screen (240, 500) to ((240 - 240) * 0.2, (500 - 400) *
		// 0.2) = (0, 20) with the menu camera at the origin, which is StartButon's place.
		Assert.Equal(Named("StartButon").transform.position, Named("Parmak").transform.position);
		Program.Send("StartButon", "OnTriggerStay2D", "Parmak");
		Scene.Frame();
		// The touch was cleared by the previous frame's EndFrame, so a trigger stay alone leaves
		// the menu as it is.
		Assert.Equal(0, Application.loadedLevel);
		Input.Touch(240, 500);
		Program.Send("StartButon", "OnTriggerStay2D", "Parmak");
		Scene.Frame();
		// LoadLevel only records the level; Scene.Frame loads it once Update and the bodies are
		// done.
		Assert.Equal(1, Application.loadedLevel);

		Begin(0);
		Program.Send("Basla", "OnTriggerEnter2D", "Parmak");
		Scene.Frame();
		Assert.Equal(1, Application.loadedLevel);

		Begin(0);
		ClickOn("Play");
		Scene.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Job02_MenuShowsBestScoreAndStoredPoints()
	{
		Begin(0);
		Assert.Equal("0", Shown("HighScore"));
		Assert.Equal("0", Shown("RainPoint"));
		Begin(0, ("YuksekSkor", 1140), ("RPoint", 57));
		Assert.Equal("1140", Shown("HighScore"));
		Assert.Equal("57", Shown("RainPoint"));
	}

	[Fact]
	public void Job03_ShopBackExitAndEscape()
	{
		Begin(0);
		ClickOn("Shop");
		Scene.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Time.timeScale = 0;
		ClickOn("Back");
		Scene.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, Application.loadedLevel);
		ClickOn("Exit");
		// No frame is needed: OnMouseDown runs inside Click through SendMessage.
		Assert.True(Application.quitting);

		foreach (var android in new[] { false, true })
		{
			Begin(android, 1);
			Input.Hold(KeyCode.Escape, true);
			Scene.Frame();
			Assert.True(Application.quitting);
		}
	}

	[Fact]
	public void Job04_KeysMoveAndTurnTiltPushesSidesWrap()
	{
		Begin(1);
		Input.Hold(KeyCode.D, true);
		Scene.Frame();
		// 15 units a second for one frame, and the push in the air: 10000 * step / mass, for a step.
		Assert.Equal(0.3f + 0.008f, PlayerTransform.position.x, 4);
		Assert.Equal(0.2f, PlayerTransform.localScale.x);
		Input.Hold(KeyCode.D, false);
		Input.Hold(KeyCode.A, true);
		Scene.Frame();
		Assert.Equal(0.008f, PlayerTransform.position.x, 4);
		Input.Hold(KeyCode.A, false);
		Input.acceleration = new Vector3(1, 0, 0);
		Scene.Frame();
		// One tilt push of 30000 * step, over the mass, for a step.
		Assert.Equal(1.2f, PlayerBody.velocity.x, 4);

		Input.acceleration = new Vector3(0, 0, 0);
		// With velocity and force at zero the body step adds nothing, so the wrapped x can be
		// compared exactly: 51 is expected to become -41, and -42 to become 50.
		PlayerBody.velocity = Vector2.zero;
		PlayerTransform.position = new Vector3(51, 0, 0);
		Scene.Frame();
		Assert.Equal(-41f, PlayerTransform.position.x);
		PlayerTransform.position = new Vector3(-42, 0, 0);
		Scene.Frame();
		Assert.Equal(50f, PlayerTransform.position.x);

		Begin(true, 1);
		Input.Hold(KeyCode.D, true);
		Input.acceleration = new Vector3(1, 0, 0);
		Scene.Frame();
		// Tilt alone: 400 * step and 400, over the mass, for a step; the key adds nothing.
		Assert.Equal(0.816f, PlayerBody.velocity.x, 4);
	}

	[Fact]
	public void Job05_CloudTurnsSolidInItsZoneAndTheLandingBounces()
	{
		Begin(1);
		Scene.Frame();
		// Clones of Bulut are expected by now; Named gives the earliest one, and Send below
		// addresses the first active one of that name.
		var cloud = Named("Bulut(Clone)");
		Assert.True(cloud.collider2D.isTrigger);
		Program.Send("Bulut(Clone)", "OnTriggerStay2D", "Player");
		Assert.False(cloud.collider2D.isTrigger);
		Program.Send("Player", "OnCollisionStay2D", "Bulut(Clone)");
		Scene.Frame();
		Assert.Equal(jumpSpeed, PlayerBody.velocity.y, 4);
		Assert.Same(Named("Player").GetComponent<Player>().ziplamaSesi, Named("Player").GetComponent<AudioSource>().clip);
		Program.Send("Bulut(Clone)", "OnTriggerExit2D", "Player");
		Assert.True(cloud.collider2D.isTrigger);
		Assert.False(Player.yerdemi);

		Begin(true, 1);
		Program.Send("Player", "OnCollisionStay2D", "Bulut(Clone)");
		var falling = PlayerBody.velocity.y;
		Scene.Frame();
		// On the android player the bounce is expected to add jumpSpeed to the velocity it had,
		// not replace it; three places allow for the float sums.
		Assert.Equal(falling + jumpSpeed, PlayerBody.velocity.y, 3);
		Program.Send("Player", "OnCollisionExit2D", "Bulut(Clone)");
		Assert.False(AndroidPlayer.yerdemi);
	}

	[Fact]
	public void Job06_ClimbingRaisesCameraSpawnsCloudsAndScores()
	{
		Begin(1);
		PlayerTransform.position = new Vector3(0, 1, 0);
		Scene.Frame();
		Assert.Equal(1f, CameraY);
		var clouds = GameObject.FindGameObjectsWithTag("Bulut");
		Assert.Equal(6, clouds.Length);
		Assert.Contains(clouds, c => c.transform.position.y == 105f);
		Assert.Equal("10", Shown("ScoreText"));
		Assert.Equal("0", Shown("PointsText"));
		Assert.Equal("Hight Score", Shown("HighScoreBanner"));
		Assert.Equal(10, PlayerPrefs.GetInt("YuksekSkor"));

		Climb(19);
		Assert.Equal("Hight Score", Shown("HighScoreBanner"));
		Climb(10);
		Assert.Null(Shown("HighScoreBanner"));
		// Thirty climbing frames (1 + 19 + 10) at step 10 give 300; the points shown are 15, which
		// is 0.05 * 300.
		Assert.Equal(35, GameObject.FindGameObjectsWithTag("Bulut").Length);
		Assert.Equal("300", Shown("ScoreText"));
		Assert.Equal("15", Shown("PointsText"));
		Assert.Equal(300, PlayerPrefs.GetInt("YuksekSkor"));
	}

	[Fact]
	public void Job07_MovingCloudSwingsOnceTriggeredAndCleanUpDestroys()
	{
		Begin(1);
		var prefab = Named("Kamera").GetComponent<Kamera>().hareketliBulut;
		var right = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(30, 50, 0), Quaternion.identity);
		var left = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(-30, 50, 0), Quaternion.identity);
		Scene.Frame();
		Assert.Equal(30f, right.transform.position.x);
		right.SendMessage("OnTriggerEnter2D", Named("BulutTetikleyici").collider2D);
		left.SendMessage("OnTriggerEnter2D", Named("BulutTetikleyici").collider2D);
		Frames(6);
		Assert.Equal(32.5f, right.transform.position.x);
		Assert.Equal(-33f, left.transform.position.x);
		Scene.Frame();
		Assert.Equal(32f, right.transform.position.x);
		Assert.Equal(-32.5f, left.transform.position.x);

		// Send picks the first active object of that name; right was instantiated before left, so
		// right is the one destroyed.
		Program.Send("Copcu", "OnTriggerStay2D", "hareketliBulut(Clone)");
		Assert.DoesNotContain(right, Scene.objects);
	}

	[Fact]
	public void Job08_TakerCollectsTheCoinWorthTenAtGameOver()
	{
		Begin(1, ("RPoint", 100));
		var prefab = Named("Kamera").GetComponent<Kamera>().RPBulut;
		var bonus = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(0, 40, 0), Quaternion.identity);
		Scene.Frame();
		Program.Send("RPBulut(Clone)", "OnTriggerEnter2D", "Player");
		Assert.Contains(bonus, Scene.objects);
		Program.Send("RPBulut(Clone)", "OnTriggerEnter2D", "Taker");
		Assert.DoesNotContain(bonus, Scene.objects);
		Scene.Frame();
		Die();
		Assert.Equal(110, PlayerPrefs.GetInt("RPoint"));
	}

	[Fact]
	public void Job09_FallingBelowTheCameraEndsTheGameAndBanksPointsOnce()
	{
		Begin(1, ("RPoint", 3000), ("MemS", 1));
		Program.Send("Player", "OnCollisionStay2D", "Bulut(Clone)");
		Scene.Frame();
		Program.Send("Player", "OnCollisionExit2D", "Bulut(Clone)");
		// After one bounce the player is left to fall until Kamera.oldumu turns true, with 1000
		// frames as a cap.
		for (var i = 0; i < 1000 && !Kamera.oldumu; i++) Scene.Frame();

		Assert.True(PlayerTransform.position.y < CameraY - 82);
		Assert.True(Score.toplam > 0);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Bulut"));
		Assert.Equal("Game Over", Shown("GameOver"));
		Assert.Equal("Score : " + Score.toplam + "\nHigh Score : " + Score.toplam, Shown("GameOverScore"));
		Assert.Null(Shown("ScoreText"));
		// The bank is 0.05 of the score, truncated: a score of 300 banks 15, as Job06's points
		// text shows.
		var banked = 3000 + (int)(0.05f * Score.toplam);
		Assert.Equal(banked, PlayerPrefs.GetInt("RPoint"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(new Vector3(20, CameraY - 42, 0), Named("RPButon").transform.position);
		Assert.True(Named("RPButon").active);
		Assert.True(Named("SaveMeButon").active);

		Frames(10);
		Assert.Equal(banked, PlayerPrefs.GetInt("RPoint"));
	}

	[Fact]
	public void Job10_RetryReloadsTheGameWithScoreAndPointsAtZero()
	{
		Begin(1);
		Climb(20);
		Die();
		ClickOn("RetryButon");
		Scene.Frame();
		Assert.Equal(0, Score.toplam);
		Assert.Equal(0, Score.rainPoint);
		Assert.Contains(Named("Kamera"), Scene.objects);
		// Load cleared the old objects, so Named finds the reloaded ones. RetryButon is still
		// active right after the reload and is hidden after one frame of the new scene.
		Assert.True(Named("RetryButon").active);
		Scene.Frame();
		Assert.Equal("0", Shown("ScoreText"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Named("RetryButon").active);
	}

	[Fact]
	public void Job11_ContinueChargesAndRestoresScoreAndPoints()
	{
		Begin(1, ("RPoint", 3000), ("MemS", 1));
		Climb(20);
		Die();
		Scene.Frame();
		ClickOn("SaveMeButon");
		Scene.Frame();
		// Twenty climbing frames score 200, which banks 10 at game over, and tier 1 charges 2500.
		Assert.Equal(3000 + 10 - 2500, PlayerPrefs.GetInt("RPoint"));
		Scene.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(Shown("GameOver"));
		Assert.Equal("200", Shown("ScoreText"));
		Assert.Equal("10", Shown("PointsText"));
	}

	[Theory]
	[InlineData(1, 2f)]
	[InlineData(2, 3f)]
	[InlineData(3, 5f)]
	public void Job12_BoostJumpsEveryFrameForItsTierOncePerGame(int tier, float seconds)
	{
		Begin(1, ("MemB", tier));
		ClickOn("aktifGunes(Clone)");
		Assert.Null(Named("aktifGunes(Clone)"));
		Scene.Frame();
		Assert.True(Named("notrGunes(Clone)").active);
		var frames = 1;
		for (; boostbtn.basladimi && frames < 1000; frames++)
		{
			Scene.Frame();
			Assert.Equal(jumpSpeed, PlayerBody.velocity.y, 4);
		}
		// The count includes the frame right after the click. Two seconds at 0.02 a frame is 100
		// frames, and up to two frames more are allowed.
		Assert.InRange(frames * Time.frameStep, seconds, seconds + 2 * Time.frameStep);
		Assert.Null(Named("aktifGunes(Clone)"));
	}

	[Fact]
	public void Job13_ExtraCloudUnderThePlayerUntilItsUsesRunOut()
	{
		Begin(1, ("MemC", 2));
		var place = PlayerTransform.position;
		ClickOn("aktifBulut(Clone)");
		Scene.Frame();
		Assert.Contains(GameObject.FindGameObjectsWithTag("Bulut"), c => c.transform.position == new Vector3(place.x, place.y - 10, 0));
		Assert.Equal(jumpSpeed, PlayerBody.velocity.y, 4);
		Assert.True(Named("aktifBulut(Clone)").active);
		Assert.Null(Named("pasifBulut(Clone)"));

		ClickOn("aktifBulut(Clone)");
		Scene.Frame();
		Assert.Null(Named("aktifBulut(Clone)"));
		Assert.True(Named("pasifBulut(Clone)").active);
	}

	[Theory]
	[InlineData(0, 10)]
	[InlineData(1, 12)]
	[InlineData(2, 14)]
	[InlineData(3, 15)]
	public void Job14_MultiplierSetsTheClimbStep(int tier, int step)
	{
		Begin(1, ("MemM", tier));
		Climb(2);
		Assert.Equal((2 * step).ToString(), Shown("ScoreText"));
	}

	[Fact]
	public void Job15_ShopShowsSlotsPricesAndPointsAndBuysTheNextTier()
	{
		Begin(2, ("RPoint", 35000), ("MemC", 1));
		Assert.Equal(new[] { "aktif", "notr", "pasif" }, ShopRow(2.12f));
		Assert.Equal("30000", Shown("CPrice"));
		Assert.Equal("35000", Shown("RainPoint"));
		// The nearest clickable object to (0.3, 2.12) is the notr slot of the C row, and 35000 -
		// 30000 leaves 5000.
		Program.Click(0.3f, 2.12f);
		Scene.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("MemC"));
		Assert.Equal(5000, PlayerPrefs.GetInt("RPoint"));
		Scene.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(new[] { "aktif", "aktif", "pasif" }, ShopRow(2.12f));
		Assert.Equal("50000", Shown("CPrice"));
		Assert.Equal("5000", Shown("RainPoint"));
	}

	[Theory]
	[InlineData(0, 5000, "10000", "pasif pasif pasif")]
	[InlineData(0, 100000, "10000", "notr pasif pasif")]
	[InlineData(1, 10000, "15000", "aktif pasif pasif")]
	[InlineData(1, 100000, "15000", "aktif notr pasif")]
	[InlineData(2, 100000, "20000", "aktif aktif notr")]
	[InlineData(3, 100000, "20000", "aktif aktif aktif")]
	public void ShopPriceAndSlotStatesFollowTheTierOwnedAndThePoints(int tier, int points, string price, string slots)
	{
		// The price depends on the tier alone, while a notr slot appears only where the points
		// reach that price: 5000 is under 10000, so tier 0 shows all pasif.
		Begin(2, ("RPoint", points), ("MemS", tier));
		Assert.Equal(price, Shown("SPrice"));
		Assert.Equal(slots, string.Join(" ", ShopRow(1.17f)));
	}

	[Theory]
	[InlineData(1, 2500)]
	[InlineData(2, 2000)]
	[InlineData(3, 1000)]
	public void ContinueCostsTheTiersPrice(int tier, int price)
	{
		Begin(1, ("RPoint", 3000), ("MemS", tier));
		Die();
		Scene.Frame();
		ClickOn("SaveMeButon");
		Scene.Frame();
		Assert.Equal(3000 - price, PlayerPrefs.GetInt("RPoint"));
		Assert.Null(Shown("GameOver"));
	}

	[Fact]
	public void ContinueWithTooFewPointsChargesNothingAndStays()
	{
		Begin(1, ("RPoint", 2000), ("MemS", 1));
		Die();
		// 2000 is under tier 1's 2500, so the button is switched on by hand to click it anyway.
		Named("SaveMeButon").active = true;
		Scene.Frame();
		ClickOn("SaveMeButon");
		Scene.Frame();
		Assert.Equal(2000, PlayerPrefs.GetInt("RPoint"));
		Assert.Equal("Game Over", Shown("GameOver"));
	}

	[Theory]
	[InlineData(0, 5000, false)]
	[InlineData(1, 2499, false)]
	[InlineData(1, 2500, true)]
	[InlineData(2, 2000, true)]
	[InlineData(3, 999, false)]
	[InlineData(3, 1000, true)]
	public void ContinueButtonShowsAtGameOverWhereStoredPointsMeetTheTiersPrice(int tier, int points, bool shown)
	{
		Begin(1, ("RPoint", points), ("MemS", tier));
		Die();
		Assert.Equal(shown, Named("SaveMeButon").active);
		// RPButon is expected at x 20 where the continue button shows, and at 0 where it does not.
		Assert.Equal(shown ? 20f : 0f, Named("RPButon").transform.position.x);
	}
}
