/*
 * Drives the league table scene from a save that OpenLeague writes: 18 turkey teams with
 * Trabzonspor as the player, a chosen number of played matches and a chosen player points total.
 * The tests read the table rows, the end-of-season panels and cup count, the formation and
 * duration steppers, and the Start, Exit and Reset buttons. They also check the PlayerPrefs and
 * save file that each button leaves behind. BadGuy sorting is checked on its own.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LeagueTableTests : SceneTest
{
	/// <summary>
	/// Each team row sits under this path, named after its team, so a row's points are read from
	/// its TextP child.
	/// </summary>
	const string Rows = "Canvas/ScrollRectC/Takimlar/";

	[Fact]
	public void TableListsFixturesAndTeamsByPointsWithThePlayerTinted()
	{
		OpenLeague(3, 11);
		Transform rows = GameObject.Find("Canvas/ScrollRectC/Takimlar").transform;
		// There are 34 fixtures, two against each of the other 17 teams.
		Assert.Equal(34, GameObject.Find("Maclar").transform.childCount);
		Assert.Equal(18, rows.childCount);
		int[] points = Enumerable.Range(0, 18).Select(i => int.Parse(TextAt(Rows + rows.GetChild(i).gameObject.name + "/TextP"))).ToArray();
		// Points must come in descending order; with the player on 11, its row falls between the
		// teams on 10 and 12.
		Assert.Equal(points.OrderByDescending(p => p), points);
		Assert.Equal(new Color(1, 0, 0, 0.3f), GameObject.Find(Rows + "Trabzonspor").GetComponent<Image>().color);
		Assert.Equal("11", TextAt(Rows + "Trabzonspor/TextP"));
		Assert.Equal("Teams", TextAt("Canvas/PanelUstAciklamalar/TextTakim"));
		Assert.Null(GameObject.Find("Canvas/SampiyonPanel"));
		Assert.Null(GameObject.Find("Canvas/SampiyonOlamadinPanel"));
	}

	[Fact]
	public void SeasonEndCrownsThePlayerOnTop()
	{
		PlayerPrefs.SetInt("ligKupaAdeti", 2);
		// With 34 played the season is over, and 99 points beats the best other team's 2 * 17 =
		// 34, so the player is champion and the cup count goes from 2 to 3.
		OpenLeague(34, 99);
		Assert.Equal("Trabzonspor", TextAt("Canvas/SampiyonPanel/SampiyonTakimText"));
		Assert.Equal("3", TextAt("Canvas/SampiyonPanel/ImageCup/KazanilanKupaText"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerWins"));
		Assert.Equal("champion", GameObject.Find("Lig_Siralama_Manager").GetComponent<AudioSource>().clip.name);
		Game.Act("BtnExit");
		// Reopening the table of the same finished season must not count the cup or the win again.
		Game.Act("Lig_Siralama-c#");
		Assert.Equal("3", TextAt("Canvas/SampiyonPanel/ImageCup/KazanilanKupaText"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerWins"));
		Game.Act("LigSonuMenuBtn");
		// After the menu button deletes the league, a new finished season adds a fourth cup.
		OpenLeague(34, 99);
		Assert.Equal("4", TextAt("Canvas/SampiyonPanel/ImageCup/KazanilanKupaText"));
	}

	[Fact]
	public void SeasonEndBelowTheTopShowsTheOtherPanel()
	{
		// One point leaves the player last, so no cup is added.
		OpenLeague(34, 1);
		Assert.NotNull(GameObject.Find("Canvas/SampiyonOlamadinPanel"));
		Assert.Null(GameObject.Find("Canvas/SampiyonPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("ligKupaAdeti"));
	}

	[Fact]
	public void FormationAndDurationButtonsStepAndSaveTheTime()
	{
		OpenLeague(3, 11);
		Game.Act("p1-FBR");
		Assert.Equal("1-2-1", TextMeshAt("p1FormationLabel"));
		Game.Act("durationBtnRight");
		Assert.Equal("5 min", TextMeshAt("gameTimeLabel"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameTime"));
	}

	[Fact]
	public void FormationAndDurationWrap()
	{
		OpenLeague(3, 11);
		Game.Act("p1-FBL");
		Assert.Equal("1-1-1-1", TextMeshAt("p1FormationLabel"));
		// A right step from the start gives index 1, so the start is index 0, and stepping left
		// from it wraps to the last duration, index 2.
		Game.Act("durationBtnLeft");
		Assert.Equal("8 min", TextMeshAt("gameTimeLabel"));
		Assert.Equal(2, PlayerPrefs.GetInt("GameTime"));
	}

	[Fact]
	public void AnotherLanguageOptionSwitchesThePrebuiltTimeLabels()
	{
		pubR.language_option = 1;
		OpenLeague(3, 11);
		Game.Act("durationBtnRight");
		// With language_option 1, the step shows and hides prebuilt label objects instead of
		// rewriting gameTimeLabel, which keeps its 3 min text; GameObject.Find returns only active
		// objects.
		Assert.NotNull(GameObject.Find("arab_5_min"));
		Assert.Null(GameObject.Find("arab_3_min"));
		Assert.Equal("3 min", TextMeshAt("gameTimeLabel"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameTime"));
	}

	[Fact]
	public void StartSavesTheNextMatchAndOpensThePitch()
	{
		OpenLeague(3, 11);
		Game.Act("p1-FBR");
		Game.Act("BtnStart");
		Assert.Equal("Game-c#", Scene);
		// After 3 played matches, the next opponent is index 3 of the reversed team list, which is
		// team 16 - 3 = 13; its name and flag index are saved for the match.
		Assert.Equal("Kayserispor", PlayerPrefs.GetString("Player2Name"));
		Assert.Equal(13, PlayerPrefs.GetInt("Lig_Player2FlagSirasi"));
		Assert.Equal("Trabzonspor", PlayerPrefs.GetString("Player1Name"));
		Assert.Equal(new[] { 1, 17, 3, 3, 0 }, new[] { "PlayerFormation", "PlayerFlag", "OpponentFlag", "Player2Flag", "GameMode" }.Select(k => PlayerPrefs.GetInt(k, -1)));
	}

	[Fact]
	public void ExitOpensTheMenu()
	{
		OpenLeague(3, 11);
		Game.Act("BtnExit");
		Assert.Equal("Menu-c#", Scene);
	}

	[Fact]
	public void ResetYesDeletesTheLeagueAndOpensLeagueSetup()
	{
		OpenLeague(3, 11);
		DataManager.Instance.Language("ru");
		Game.Act("BtnReset");
		Assert.Equal(new[] { "Вы хотели бы выбрать новые команды", "Да", "Нет" },
			new[] { "Panel/Text", "Panel/ButtonEvet/Text", "Panel/ButtonHayir/Text" }.Select(p => TextAt("Canvas/ResetPanel/" + p)));
		Game.Act("ButtonEvet");
		Assert.False(File.Exists(SavePath));
		Assert.Equal(0, PlayerPrefs.GetInt("turkeyoynananMacSayisi", -1));
		Assert.Equal("Lig_Config-c#", Scene);
	}

	[Fact]
	public void ResetNoOnlyHidesThePanel()
	{
		OpenLeague(3, 11);
		Game.Act("BtnReset");
		Game.Act("ButtonHayir");
		Assert.Null(GameObject.Find("Canvas/ResetPanel"));
		Assert.True(File.Exists(SavePath));
		Assert.Equal(3, PlayerPrefs.GetInt("turkeyoynananMacSayisi"));
		Assert.Equal("Lig_Siralama-c#", Scene);
	}

	[Fact]
	public void EndOfLeagueMenuButtonDeletesTheLeague()
	{
		OpenLeague(34, 1);
		Game.Act("LigSonuMenuBtn");
		Assert.False(File.Exists(SavePath));
		Assert.Equal(0, PlayerPrefs.GetInt("turkeyoynananMacSayisi", -1));
		Assert.Equal("Menu-c#", Scene);
	}

	[Fact]
	public void BadGuysSortByPointsLowestFirstAndANullCountsSmaller()
	{
		var table = new List<BadGuy> { new BadGuy("a", 7), new BadGuy("b", 3), new BadGuy("c", 5) };
		table.Sort();
		Assert.Equal(new[] { "b", "c", "a" }, table.Select(b => b.name));
		Assert.True(new BadGuy("a", 0).CompareTo(null) > 0);
	}
}
