// The example plays Unity's part for this project: it builds each scene's objects under the names
// the scripts use, runs frames, delivers taps and clicks, and prints the screen as text.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main, Launch, Act and Screen all work on the one global runtime held by Host, SceneManager and
/// PlayerPrefs, so Launch has to run before any Act or Screen call.
/// </summary>
public static class Game
{
	/// <summary>
	/// Frames advances time in steps of this size, so one second of play is about 60 frames.
	/// </summary>
	const float FrameTime = 1f / 60;
	/// <summary>
	/// Stat columns shared by the table header and the row prefab; BuildLeagueTable puts
	/// "TextTakim" in front of them in both.
	/// </summary>
	static readonly string[] columns = { "TextG", "TextB", "TextM", "TextAG", "TextYG", "TextA", "TextP" };

	/// <summary>
	/// Each command-line argument is one action, and a screen is printed after launch and after
	/// every action, so N arguments print N+1 screens.
	/// </summary>
	public static void Main(string[] args)
	{
		Launch();
		Console.Write(Screen());
		foreach (string action in args)
		{
			Act(action);
			Console.Write(Screen());
		}
		PlayerPrefs.Save();
		Console.WriteLine("PlayerPrefs saved in " + Application.persistentDataPath);
	}

	/// <summary>Opens the game's first scene and runs its first frame.</summary>
	public static void Launch()
	{
		// Removing the handler before adding it keeps a single Build handler across repeated
		// Launch calls; two handlers would build every scene's objects twice.
		SceneManager.sceneLoaded -= Build;
		SceneManager.sceneLoaded += Build;
		// LoadScene invokes Build before it returns, so the scene's objects exist before the
		// single frame below runs their Start.
		SceneManager.LoadScene("ChooseCountry");
		Frames(FrameTime);
	}

	/// <summary>A scene's name loads it; a UI button's name clicks it; a pitch action delivers a
	/// collision; any other name taps that 3D button. Then frames run for a second.</summary>
	public static void Act(string action)
	{
		// Looked up before the branches, but only the branches after the null check use it; scene
		// loads and the two pitch events don't need an object with the action's name.
		GameObject target = GameObject.Find(action);
		// The scene check comes first because "ChooseCountry" is also the name of an object in
		// that scene; this way the action reloads the scene and doesn't tap the object.
		if (action == "ChooseCountry" || action.EndsWith("-c#"))
		{
			SceneManager.LoadScene(action);
		}
		else if (action == "ball-hits-border")
		{
			GameObject.Find("Border").SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Ball")));
		}
		else if (action == "ball-leaves-field")
		{
			GameObject ball = GameObject.Find("Ball");
			// Only x and y change, from the (3, 2) that BuildPitch sets; z stays at -0.7.
			ball.transform.position = new Vector3(0, 12, -0.7f);
			GameObject.Find("TopAlani").SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		}
		else if (target == null)
		{
			// Find sees only active objects, so a hidden button also lands here, and no frames
			// run.
			Console.WriteLine("nothing named " + action + " on this screen");
			return;
		}
		else if (action == "ileriBtn" || action == "geriBtn" || action == "startBtn")
		{
			// The button is selected before CanvasBtn is called, so the selection is already in
			// place when that handler runs.
			EventSystem.current.SetSelectedGameObject(target);
			GameObject.Find("ChooseCountry").GetComponent<ChooseCountry>().CanvasBtn();
		}
		else if (action == "ButtonEvet" || action == "ButtonHayir")
		{
			// Cutting off "Button" turns "ButtonEvet" into "Evet" and "ButtonHayir" into "Hayir".
			GameObject.Find("Lig_Siralama_Manager").GetComponent<Lig_Siralama_Manager>().ResetMenuBtnler(action.Substring("Button".Length));
		}
		else if (action == "LigSonuMenuBtn")
		{
			GameObject.Find("Lig_Siralama_Manager").GetComponent<Lig_Siralama_Manager>().LigSonuPaneliMenuBtn();
		}
		else
		{
			// WorldToScreenPoint gives the offset from the camera. For example, p1-TBR at (2, -3,
			// 0) with the camera at (0, 0, -10) gives (2, -3, 10). The next frame casts a ray from
			// (2, -3, -10) along +z, and it hits that button's box.
			Host.QueueMouseRelease(Camera.main.WorldToScreenPoint(target.transform.position));
		}
		// About 60 frames, so waits and sounds of up to a second finish before the screen is
		// printed.
		Frames(1);
	}

	static void Frames(float seconds)
	{
		// Frames(FrameTime) runs exactly one frame because the second value of t equals seconds;
		// with Frames(1), float rounding decides between 60 and 61 frames.
		for (float t = 0; t < seconds; t += FrameTime)
		{
			Host.RunFrame(FrameTime);
		}
	}

	/// <summary>The scene's name, then each active object in hierarchy order with its texts (and
	/// those of its childless children), texture, tint, open panel, Animator "acik" and ball.</summary>
	public static string Screen()
	{
		var screen = new StringBuilder("== " + SceneManager.GetActiveScene().name + "\n");
		// Roots are walked in the order they were created, and each subtree is walked depth first.
		foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
		{
			Describe(root.transform, "", screen);
		}
		return screen.ToString();
	}

	/// <summary>
	/// When an object has both a TextMesh and a UI Text, the TextMesh wins; null means the object
	/// has no text.
	/// </summary>
	static string TextOf(GameObject g)
	{
		TextMesh mesh = g.GetComponent<TextMesh>();
		Text text = g.GetComponent<Text>();
		return mesh != null ? mesh.text : text != null ? text.text : null;
	}

	static void Describe(Transform t, string path, StringBuilder screen)
	{
		GameObject g = t.gameObject;
		// Returning here skips the whole subtree of an inactive object, so checking activeSelf at
		// each level is enough.
		if (!g.activeSelf)
		{
			return;
		}
		path += g.name;
		Transform[] children = Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeSelf).ToArray();
		// Active childless children that have text are folded into the parent's line. For example,
		// ButtonEvet prints its child "Text"'s string under its own path, and that child's other
		// details are never printed.
		Transform[] leaves = children.Where(c => c.childCount == 0 && TextOf(c.gameObject) != null).ToArray();
		string[] texts = new[] { TextOf(g) }.Concat(leaves.Select(c => TextOf(c.gameObject))).Where(s => s != null).ToArray();
		Image image = g.GetComponent<Image>();
		Renderer model = g.GetComponent<Renderer>();
		Animator animator = g.GetComponent<Animator>();
		Rigidbody body = g.GetComponent<Rigidbody>();
		if (texts.Length > 0)
		{
			screen.AppendLine(path + ": " + string.Join(" | ", texts));
		}
		// Opaque white is Image's default, so only a changed tint is printed.
		if (image != null && !image.color.Equals(new Color(1, 1, 1, 1)))
		{
			screen.AppendLine(path + " tint " + image.color);
		}
		if (model != null)
		{
			screen.AppendLine(path + " texture " + (model.material.mainTexture == null ? "none" : model.material.mainTexture.name));
		}
		if (animator != null)
		{
			screen.AppendLine(path + " acik " + animator.GetBool("acik"));
		}
		else if (g.name.EndsWith("Panel"))
		{
			screen.AppendLine(path + " (open)");
		}
		if (body != null)
		{
			screen.AppendLine(path + " at " + t.position + " velocity " + body.velocity);
		}
		// Leaves that were already folded into this line are not described again.
		foreach (Transform child in children.Except(leaves))
		{
			Describe(child, path + "/", screen);
		}
	}

	static void Build(Scene scene)
	{
		// Any other scene, such as "Menu-c#", gets no new objects.
		if (scene.name == "ChooseCountry")
		{
			BuildChooseCountry();
		}
		else if (scene.name == "Lig_Siralama-c#")
		{
			BuildLeagueTable();
		}
		else if (scene.name == "Game-c#")
		{
			BuildPitch();
		}
	}

	static GameObject Child(GameObject parent, string name)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent.transform);
		return g;
	}

	/// <summary>
	/// Roots at y = -3 with unit-scale collider boxes, one unit wide. Callers space them two units
	/// apart, so a tap ray hits at most one button.
	/// </summary>
	static GameObject Button3D(string name, float x)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, -3, 0);
		g.AddComponent<Collider>();
		return g;
	}

	static void MainCamera()
	{
		var camera = new GameObject("Main Camera");
		// The tag makes this object Camera.main, which Act uses to turn objects into tap points.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
	}

	static void BuildChooseCountry()
	{
		// AddComponent runs Awake at once on an active object, so DataManager's Awake runs before
		// ChooseCountry is even added.
		new GameObject("DataManager").AddComponent<DataManager>();
		MainCamera();
		Child(new GameObject("Player_1_Team"), "Lable").AddComponent<TextMesh>();
		var p1Team = new GameObject("p1Team");
		p1Team.transform.position = new Vector3(0, 3, 0);
		p1Team.AddComponent<Renderer>().material.mainTexture = Resources.Load<Texture2D>("Country/england");
		var languagePanel = new GameObject("LanguagePanel");
		string[] buttons = { "p1-TBL", "p1-TBR", "Btn-Start", "Btn-Language", "Btn-En", "Btn-Sp", "Btn-De", "Btn-Pt", "Btn-Tr" };
		for (int i = 0; i < buttons.Length; i++)
		{
			Button3D(buttons[i], 2 * i);
		}
		var canvas = new GameObject("Canvas");
		Child(canvas, "ileriBtn");
		Child(canvas, "geriBtn");
		Child(canvas, "startBtn");

		var screen = new GameObject("ChooseCountry");
		screen.AddComponent<AudioSource>();
		// ChooseCountry's Awake runs here, before the fields below are set. The fields are in
		// place by its Start in the first frame.
		ChooseCountry chooseCountry = screen.AddComponent<ChooseCountry>();
		chooseCountry.tapSfx = new AudioClip("tap", 0.2f);
		chooseCountry.p1Team = p1Team;
		chooseCountry._languageAnim = languagePanel.AddComponent<Animator>();
	}

	static void BuildLeagueTable()
	{
		MainCamera();
		new GameObject("Maclar");
		var canvas = new GameObject("Canvas");
		Child(Child(canvas, "ScrollRectC"), "Takimlar");
		GameObject header = Child(canvas, "PanelUstAciklamalar");
		foreach (string column in new[] { "TextTakim" }.Concat(columns))
		{
			Child(header, column).AddComponent<Text>();
		}
		GameObject resetPanel = Child(canvas, "ResetPanel");
		GameObject panel = Child(resetPanel, "Panel");
		Child(panel, "Text").AddComponent<Text>();
		Child(Child(panel, "ButtonEvet"), "Text").AddComponent<Text>();
		Child(Child(panel, "ButtonHayir"), "Text").AddComponent<Text>();
		// Hidden after its children are built; Find can't see the panel or its buttons until
		// something activates it.
		resetPanel.SetActive(false);
		GameObject championPanel = Child(canvas, "SampiyonPanel");
		Child(championPanel, "SampiyonTakimText").AddComponent<Text>();
		Child(Child(championPanel, "ImageCup"), "KazanilanKupaText").AddComponent<Text>();
		Child(championPanel, "LigSonuMenuBtn");
		championPanel.SetActive(false);
		GameObject notChampionPanel = Child(canvas, "SampiyonOlamadinPanel");
		Child(notChampionPanel, "LigSonuMenuBtn");
		notChampionPanel.SetActive(false);

		string[] buttons = { "BtnStart", "BtnExit", "BtnReset", "p1-FBL", "p1-FBR", "durationBtnLeft", "durationBtnRight" };
		for (int i = 0; i < buttons.Length; i++)
		{
			Button3D(buttons[i], 2 * i);
		}
		// Find works here because these buttons were just created as active roots.
		Child(GameObject.Find("BtnStart"), "StartText").AddComponent<TextMesh>();
		Child(GameObject.Find("BtnExit"), "ExitText").AddComponent<TextMesh>();
		Child(GameObject.Find("BtnReset"), "ResetText").AddComponent<TextMesh>();

		var row = new GameObject("takimlarVePuanlari");
		row.tag = "takimlar";
		row.AddComponent<Image>();
		foreach (string column in new[] { "TextTakim" }.Concat(columns))
		{
			Child(row, column).AddComponent<Text>();
		}
		// The row and match templates leave the scene, so Find, tag searches and Screen see only
		// their Instantiate copies.
		Host.MakePrefab(row);
		var match = new GameObject("maclar");
		match.tag = "maclar";
		match.AddComponent<Text>();
		Host.MakePrefab(match);

		var manager = new GameObject("Lig_Siralama_Manager");
		// Inactive while it is wired up, so Lig_Siralama_Manager's Awake waits for SetActive(true)
		// below, after every field is set.
		manager.SetActive(false);
		manager.AddComponent<AudioSource>();
		Lig_Siralama_Manager table = manager.AddComponent<Lig_Siralama_Manager>();
		table.takimlarVePuanlari = row;
		table.maclarPrefab = match;
		table.resetPaneli = resetPanel;
		table.sampiyonPanel = championPanel;
		table.sampiyonOlamadinPanel = notChampionPanel;
		table.gameTimeLabel = new GameObject("gameTimeLabel");
		table.gameTimeLabel.AddComponent<TextMesh>();
		table.p1FormationLabel = new GameObject("p1FormationLabel");
		table.p1FormationLabel.AddComponent<TextMesh>();
		table.arab_3_min = new GameObject("arab_3_min");
		table.arab_5_min = new GameObject("arab_5_min");
		table.arab_8_min = new GameObject("arab_8_min");
		table.arab_3_min.SetActive(false);
		table.arab_5_min.SetActive(false);
		table.arab_8_min.SetActive(false);
		table.availableTimes = new[] { "3 min", "5 min", "8 min" };
		table.availableFormations = new[] { "2-2", "1-2-1", "2-1-1", "4", "1-1-1-1" };
		table.tapSfx = new AudioClip("tap", 0.2f);
		table.championSfx = new AudioClip("champion", 3);
		manager.SetActive(true);
	}

	static void BuildPitch()
	{
		var ball = new GameObject("Ball");
		ball.tag = "ball";
		ball.transform.position = new Vector3(3, 2, -0.7f);
		ball.AddComponent<Collider>();
		// Only scripts change this velocity, through AddForce, because there is no physics step.
		ball.AddComponent<Rigidbody>().velocity = new Vector3(4, 3, 0);
		var border = new GameObject("Border");
		border.AddComponent<Collider>();
		border.AddComponent<_BorderCollider>();
		var outOfField = new GameObject("TopAlani");
		outOfField.AddComponent<Collider>();
		outOfField.AddComponent<_TopAlaniTerkOnlemeCode>();
	}
}
