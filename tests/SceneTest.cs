using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine and opens scenes through the example.</summary>
public abstract class SceneTest
{
	[ModuleInitializer]
	internal static void UseTemporarySaves()
	{
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
	}

	protected SceneTest()
	{
		Host.Reset();
		pubR.language_option = 0;
	}

	protected static string SavePath
	{
		get { return Path.Combine(Application.persistentDataPath, "turkeymacListesi.json"); }
	}

	protected static void Open(string culture = "en-US")
	{
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Game.Launch();
	}

	/// <summary>Writes a turkey league as the league setup screen would, with Trabzonspor (the
	/// last team) as the player and team i on 2 * (i + 1) points, then opens the table.</summary>
	protected static void OpenLeague(int played, int playerPoints)
	{
		Open();
		string[] teams = DataManager.Instance.turkey;
		ArrayList[] t = teams.Select((name, i) => new ArrayList { 0, 0, 0, 0, 0, 0, i == 17 ? playerPoints : 2 * (i + 1) }).ToArray();
		var opponents = new ArrayList(teams.Take(17).Reverse().Concat(teams.Take(17).Reverse()).ToArray());
		var maclar = new ArrayList(opponents.Cast<string>().Select(o => "Trabzonspor - " + o).ToArray());
		File.WriteAllText(SavePath, JsonMapper.ToJson(new SecilenTakimMaclari(0, maclar, new ArrayList(teams), opponents,
			t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[15], t[16], t[17], null, null)));
		PlayerPrefs.SetString("secilenTeam", "turkey");
		PlayerPrefs.SetString("turkeyLig_Player1Name", "Trabzonspor");
		PlayerPrefs.SetInt("Lig_PlayerFlag", 17);
		PlayerPrefs.SetInt("turkeyoynananMacSayisi", played);
		Game.Act("Lig_Siralama-c#");
	}

	/// <summary>Makes the objects of path, each the parent of the next, with T on the last.</summary>
	protected static T At<T>(string path) where T : Component, new()
	{
		GameObject g = null;
		foreach (string part in path.Split('/'))
		{
			var next = new GameObject(part);
			if (g != null)
			{
				next.transform.SetParent(g.transform);
			}
			g = next;
		}
		return g.AddComponent<T>();
	}

	protected static string TextMeshAt(string path)
	{
		return GameObject.Find(path).GetComponent<TextMesh>().text;
	}

	protected static string TextAt(string path)
	{
		return GameObject.Find(path).GetComponent<Text>().text;
	}

	protected static string Scene
	{
		get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
	}
}
