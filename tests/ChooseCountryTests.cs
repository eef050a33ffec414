/*
 * Drives the country-choice scene with Game.Act and Host frames and reads the chosen country from
 * the name of p1Team's texture, along with the stored PlayerPrefs and the label texts. 3D taps and
 * canvas clicks step through the same country list, which is expected to hold eight entries and to
 * start at england.
 */
using UnityEngine;
using Xunit;

public class ChooseCountryTests : SceneTest
{
	/// <summary>
	/// Throws if p1Team has no texture, which Game's scene builder rules out by giving it england
	/// from the start.
	/// </summary>
	static string Texture
	{
		get { return GameObject.Find("p1Team").GetComponent<Renderer>().material.mainTexture.name; }
	}

	[Fact]
	public void OpeningReadsTheCountriesStoresEnglandAndLabelsTheScreen()
	{
		Open();
		Assert.Equal(8, GameObject.Find("ChooseCountry").GetComponent<ChooseCountry>().soalDataJsonYaz["country"].Count);
		Assert.Equal("england", PlayerPrefs.GetString("secilenTeam"));
		Assert.Equal("Select Country", TextMeshAt("Player_1_Team/Lable"));
		Assert.Equal("england", Texture);
	}

	[Fact]
	public void NextTapAndNextClickStepToTheFollowingCountries()
	{
		Open();
		Game.Act("p1-TBR");
		Assert.Equal("france", Texture);
		Assert.Equal("tap", GameObject.Find("ChooseCountry").GetComponent<AudioSource>().clip.name);
		Game.Act("ileriBtn");
		Assert.Equal("germany", Texture);
	}

	[Fact]
	public void CountriesWrapBothWays()
	{
		Open();
		Game.Act("p1-TBL");
		// Stepping back from england gives turkey, and stepping forward from turkey gives england,
		// so turkey is the last of the eight.
		Assert.Equal("turkey", Texture);
		Game.Act("ileriBtn");
		Assert.Equal("england", Texture);
	}

	[Fact]
	public void NoTapIsTakenUntilThePulseEnds()
	{
		Open();
		GameObject next = GameObject.Find("p1-TBR");
		Host.QueueMouseRelease(Camera.main.WorldToScreenPoint(next.transform.position));
		for (int i = 0; i < 3; i++)
		{
			Host.RunFrame(1 / 60f);
		}
		// Three frames after a raw tap, the button is still scaled up. The second tap, made during
		// that pulse, adds only one step in all (england to france), and after its one-second run
		// the scale is back to 1 within three decimals.
		Assert.True(next.transform.localScale.x > 1);
		Game.Act("p1-TBR");
		Assert.Equal("france", Texture);
		Assert.Equal(1, next.transform.localScale.x, 3);
	}

	[Fact]
	public void StartSavesTheCountryOnShowAndOpensTheMenu()
	{
		Open();
		Game.Act("p1-TBR");
		Game.Act("Btn-Start");
		Assert.Equal("Menu-c#", Scene);
		Assert.Equal("france", PlayerPrefs.GetString("secilenTeam"));
	}

	[Fact]
	public void TheCanvasStartButtonSavesTheCountryToo()
	{
		Open();
		// geriBtn steps back from england to turkey, so turkey is the country that startBtn
		// stores.
		Game.Act("geriBtn");
		Game.Act("startBtn");
		Assert.Equal("Menu-c#", Scene);
		Assert.Equal("turkey", PlayerPrefs.GetString("secilenTeam"));
	}

	[Fact]
	public void LanguageButtonsToggleThePanelSaveTheCodeAndRelabel()
	{
		Open();
		Animator panel = GameObject.Find("LanguagePanel").GetComponent<Animator>();
		Game.Act("Btn-Language");
		Assert.True(panel.GetBool("acik"));
		Game.Act("Btn-Tr");
		Assert.False(panel.GetBool("acik"));
		Assert.Equal("tr", PlayerPrefs.GetString("secilenDil"));
		Assert.Equal("Ülke Seç", TextMeshAt("Player_1_Team/Lable"));
	}
}
