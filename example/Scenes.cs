/*
 * Builds the objects of each level straight into Scene.objects. Build picks Menu for 0, Game for 1
 * and Shop for any other number, and Scene.Load clears the list before calling it. Every object
 * comes from Make, whose GameObject constructor registers it in the scene, and each script's
 * fields are set right where it is added. Prefabs are made inactive, so no script on them runs
 * until Instantiate copies them as active objects.
 */
using UnityEngine;

/// <summary>
/// Unity's part: builds the three scenes (0 menu, 1 game, 2 shop) from the scripts of src/, as the
/// scene files would, with the inspector fields pointing at the objects named. Art is not drawn.
/// </summary>
public static class Scenes
{
	/// <summary>Puts AndroidPlayer on the player instead of Player.</summary>
	public static bool android;

	public static void Build(int level)
	{
		if (level == 0) Menu();
		else if (level == 1) Game();
		else Shop();
	}

	/// <summary>
	/// touched adds the Collider2D that Program.Click requires and that Program.Send passes with
	/// trigger messages. The parent is set after the position, so a child keeps its own given place
	/// and then moves by whatever its parent is moved: Taker, made at (0, -20) under the player,
	/// goes to (3, -20) when the player moves to (3, -20).
	/// </summary>
	static GameObject Make(string name, float x, float y, string tag = "Untagged", bool touched = false, GameObject parent = null)
	{
		var made = new GameObject(name) { tag = tag };
		made.transform.position = new Vector3(x, y, 0);
		if (touched) made.AddComponent<Collider2D>();
		if (parent != null) made.transform.parent = parent.transform;
		return made;
	}

	/// <summary>
	/// With enabled false the text is kept but hidden: Program.Show leaves it out and the tests'
	/// Shown returns null for it.
	/// </summary>
	static GUIText Text(string name, float x, float y, GameObject parent = null, string text = "", bool enabled = true)
	{
		var shown = Make(name, x, y, parent: parent).AddComponent<GUIText>();
		shown.text = text;
		shown.enabled = enabled;
		return shown;
	}

	/// <summary>A prefab: an inactive object that Instantiate copies.</summary>
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		// Instantiate builds a new GameObject, whose active starts true, so copies run their
		// scripts though the prefab never does.
		var prefab = Make(name, 0, 0, tag, true);
		prefab.active = false;
		return prefab;
	}

	static GameObject Cloud(string name)
	{
		var cloud = Prefab(name, "Bulut");
		cloud.AddComponent<buluttriger>();
		// bulut1 points at the prefab itself; Instantiate rewrites any field pointing at the
		// source to the clone, so each clone's bulut1 is that clone.
		cloud.AddComponent<BulutDeeme>().bulut1 = cloud;
		return cloud;
	}

	static void Menu()
	{
		Make("Main Camera", 0, 0).AddComponent<Camera>();
		Make("Parmak", 0, -100, "Parmak", true).AddComponent<Parmak>();
		Make("StartButon", 0, 20, touched: true).AddComponent<StartButon>();
		Make("Basla", 0, 35, touched: true).AddComponent<Basla>();
		Make("Play", 0, 5, touched: true).AddComponent<tiklama>();
		Make("Shop", 0, -10, touched: true).AddComponent<powerupptn>();
		Make("Exit", 0, -25, touched: true).AddComponent<Exit>();
		var high = Make("HighScore", -20, 60);
		high.AddComponent<hightext>().highscore = high.AddComponent<GUIText>();
		var points = Make("RainPoint", 20, 60);
		points.AddComponent<RainPoint>().RpText = points.AddComponent<GUIText>();
	}

	static void Game()
	{
		var camera = Make("Kamera", 0, 0);
		camera.AddComponent<Camera>();
		var player = Make("Player", 0, -20, "Oyuncu", true);
		// Scene.Frame divides the summed force by this mass, so a force of 10000 in one frame adds
		// 10000 / 10 * 0.02 = 20 to the velocity.
		player.AddComponent<Rigidbody2D>().mass = 10;
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		if (android) player.AddComponent<AndroidPlayer>();
		else player.AddComponent<Player>().ziplamaSesi = new AudioClip { name = "Ziplama" };
		Make("Taker", 0, -20, "taker", true, player);

		var kamera = camera.AddComponent<Kamera>();
		kamera.TakipEdilecek = player.transform;
		kamera.camerat = camera;
		kamera.cam = camera.transform;
		var score = Make("Score", 0, 0).AddComponent<Score>();
		// Each chained assignment gives Score and Kamera the very same GUIText object.
		score.score = kamera.score = Text("ScoreText", -40, 75, camera);
		score.rpText = kamera.rptext = Text("PointsText", 40, 75, camera);
		score.hightext = kamera.highbiggertext = Text("HighScoreBanner", 0, 65, camera, enabled: false);
		kamera.rpsymbol = Make("PointsSymbol", 34, 75, parent: camera);
		kamera.GOver = Text("GameOver", 0, 30, camera, "Game Over", false);
		kamera.Retry = Text("RetryText", 0, 10, camera, enabled: false);
		kamera.HighScore = Text("GameOverScore", 0, 0, camera, enabled: false);
		kamera.retrybuton = Make("RetryButon", 0, -20, touched: true, parent: camera);
		kamera.retrybuton.AddComponent<retrybtn>();
		// SaveMeButon and RPButon are not children of the camera, so moving the camera does not
		// carry them along.
		kamera.savemebuton = Make("SaveMeButon", -20, -42, touched: true);
		kamera.savemebuton.AddComponent<tiklama_Saveme>();
		kamera.rpbuton = Make("RPButon", 20, -42, touched: true);
		kamera.rpbuton.AddComponent<backpowerupbtn>();
		Make("Copcu", 0, -90, touched: true, parent: camera).AddComponent<Copcu>();
		Make("BulutTetikleyici", 0, 60, "BulutTetikleyici", true, camera);

		kamera.Bulut = Cloud("Bulut");
		kamera.hareketliBulut = Cloud("hareketliBulut");
		// pozisyon is the prefab's own Transform; Instantiate maps it to the Transform at the same
		// index in the copy.
		kamera.hareketliBulut.AddComponent<movedbulut>().pozisyon = kamera.hareketliBulut.transform;
		kamera.RPBulut = Cloud("RPBulut");
		kamera.RPBulut.AddComponent<altin>();
		kamera.aktifBulut = Prefab("aktifBulut");
		kamera.aktifBulut.AddComponent<createbtn>();
		kamera.pasifBulut = Prefab("pasifBulut");
		kamera.aktifGunes = Prefab("aktifGunes");
		kamera.aktifGunes.AddComponent<boostbtn>();
		kamera.notrGunes = Prefab("notrGunes");
		kamera.pasifGunes = Prefab("pasifGunes");
	}

	static void Shop()
	{
		Make("Main Camera", 0, 0).AddComponent<Camera>();
		var shop = Make("Shop", 0, 3).AddComponent<powerupscrpt>();
		shop.aktif = Prefab("aktif");
		shop.notr = Prefab("notr");
		shop.notr.AddComponent<powertiklama>();
		shop.pasif = Prefab("pasif");
		shop.cText = Text("CPrice", 2.2f, 2.12f);
		shop.sText = Text("SPrice", 2.2f, 1.17f);
		shop.bText = Text("BPrice", 2.2f, 0.15f);
		shop.mText = Text("MPrice", 2.2f, -0.87f);
		var points = Make("RainPoint", 0, 3.2f);
		points.AddComponent<RainPoint>().RpText = points.AddComponent<GUIText>();
		Make("Back", 0, -2, touched: true).AddComponent<backpowerupbtn>();
	}
}
