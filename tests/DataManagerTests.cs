/*
 * Checks how DataManager picks, saves and applies a language. The first launch reads the device
 * culture unless a code is already saved under secilenDil, and later calls rewrite the text of
 * labels in the open scene, the match result screen and the pause panel. Each test opens the game
 * through SceneTest, makes the label objects it needs with At, then calls DataManager and reads
 * the text back.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataManagerTests : SceneTest
{
	/// <summary>
	/// Label paths for each scene layout; the first path of each is the one whose Russian text the
	/// theory checks, and Lig_Config-c# reuses the Config-c# paths.
	/// </summary>
	static readonly Dictionary<string, string[]> sceneLabels = new Dictionary<string, string[]>
	{
		["Menu-c#"] = new[] { "gameMode_1/ButtonLable", "gameMode_2/ButtonLable", "gameMode_3/ButtonLable", "gameMode_4/ButtonLable", "fingerFootballTextMesh" },
		["Config-c#"] = new[] { "SceneLabel/Lable", "Player_1_Team/bgCell/PowerSt", "Player_1_Team/bgCell/TimeSt", "Player_2_Team/bgCell/PowerSt", "Player_2_Team/bgCell/TimeSt", "Duration/Lable" },
		["Tournament-c#"] = new[] { "SceneLabel/Lable", "BtnStart/StartText", "BtnExit/ExitText" },
	};

	[Fact]
	public void FirstLaunchTakesTheDeviceLanguageAndSavesIt()
	{
		Open("de-DE");
		Assert.Equal("de", PlayerPrefs.GetString("secilenDil"));
		Assert.Equal("Land Auswählen", TextMeshAt("Player_1_Team/Lable"));
	}

	[Theory]
	[InlineData("nl-NL", null, "de")]
	[InlineData("it-IT", null, "en")]
	[InlineData("de-DE", "fr", "fr")]
	public void DutchSharesGermanOthersFallBackToEnglishAndASavedCodeWins(string culture, string saved, string expected)
	{
		// Saving a code before Open makes it win over the device culture, so de-DE with fr saved
		// still ends on fr.
		if (saved != null)
		{
			PlayerPrefs.SetString("secilenDil", saved);
		}
		Open(culture);
		Assert.Equal(expected, PlayerPrefs.GetString("secilenDil"));
	}

	[Theory]
	[InlineData("Menu-c#", "Menu-c#", "Один игрок")]
	[InlineData("Config-c#", "Config-c#", "Настройка")]
	[InlineData("Lig_Config-c#", "Config-c#", "Настройка")]
	[InlineData("Tournament-c#", "Tournament-c#", "Турнир")]
	public void LanguageRelabelsTheOpenScene(string scene, string layout, string firstLabel)
	{
		Open();
		Game.Act(scene);
		// The labels are made after the scene opens and before the Language call, so the call has
		// objects at these paths to write into.
		TextMesh[] labels = sceneLabels[layout].Select(At<TextMesh>).ToArray();
		DataManager.Instance.Language("ru");
		Assert.Equal(firstLabel, labels[0].text);
		Assert.All(labels, label => Assert.NotNull(label.text));
	}

	static TextMesh[] ResultScreen()
	{
		return new[] { "ResultTexture", "RestartBtn", "MenuBtn", "IleriBtn", "ContinueTournamentBtn" }.Select(b => At<TextMesh>("gameStatusPlane/" + b)).ToArray();
	}

	[Fact]
	public void MatchResultTakesTheRestartLayout()
	{
		Open();
		TextMesh[] screen = ResultScreen();
		DataManager.Instance.MacSonuBasariYazisi(4);
		// Passing 4 gives the draw text, and the Next and Resume Tournament labels stay unset in
		// this layout.
		Assert.Equal(new[] { "Draw", "Restart", "Menu", null, null }, screen.Select(t => t.text));
	}

	[Fact]
	public void MatchResultTakesTheLeagueLayoutAndTheTournamentLabel()
	{
		Open();
		PlayerPrefs.SetInt("IsLig", 4);
		PlayerPrefs.SetInt("IsTournament", 1);
		TextMesh[] screen = ResultScreen();
		DataManager.Instance.MacSonuBasariYazisi(0);
		Assert.Equal(new[] { "You win", null, "Menu", "Next", "Resume Tournament" }, screen.Select(t => t.text));
	}

	[Fact]
	public void PauseLabels()
	{
		Open();
		TextMesh[] pause = new[] { "PauseLabel", "MenuBtn", "ResumeBtn" }.Select(b => At<TextMesh>("PauseBtn/PausePlane/" + b)).ToArray();
		DataManager.Instance.Language("fr");
		DataManager.Instance.PauseTiklandi();
		Assert.Equal(new[] { "Pause", "Menu", "Curriculum vitae" }, pause.Select(t => t.text));
	}
}
