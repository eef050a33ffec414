/*
 * Keeps one persistent object that holds each country's team names and every localized UI string,
 * and writes those strings into scene objects found by path. Awake keeps a single instance alive
 * across scene loads and builds the team lists. Start picks a language code, either from a saved
 * preference or from the device language, and passes it to Language. Language fills the string
 * fields and then calls MenuDiliniOlustur, which labels the active scene. The remaining public
 * methods label panels that appear later, so they must be called once those objects exist.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DataManager : MonoBehaviour {

	/// <summary>
	/// Two-letter code chosen in CihazDiliniEldeEt; it is also the value written to PlayerPrefs
	/// under "secilenDil".
	/// </summary>
	string language;
	[HideInInspector]
	public string[] resultText = new string[5];
	[HideInInspector]
	public string[] country;
	[HideInInspector]
	public string[] turkey;
	[HideInInspector]
	public string[] russia;
	[HideInInspector]
	public string[] france;
	[HideInInspector]
	public string[] germany;
	[HideInInspector]
	public string[] portuguese;
	[HideInInspector]
	public string[] italian;
	[HideInInspector]
	public string[] england;
	[HideInInspector]
	public string[] spain;

	/// <summary>
	/// The fields from here down each hold one localized label. They stay null until Language runs
	/// with a known code, and they are hidden from the Inspector because only code sets them.
	/// </summary>
	[HideInInspector]
	public string select_country;
	[HideInInspector]
	public string finger_football;
	[HideInInspector]
	public string one_player;
	[HideInInspector]
	public string two_player;
	[HideInInspector]
	public string tournament;
	[HideInInspector]
	public string leage;
	[HideInInspector]
	public string time;
	[HideInInspector]
	public string duration;

	[HideInInspector]
	public string setting;
	[HideInInspector]
	public string power;

	[HideInInspector]
	public string menu;
	[HideInInspector]
	public string start;
	[HideInInspector]
	public string restart;
	[HideInInspector]
	public string resume_tournament;
	[HideInInspector]
	public string repeat;
	[HideInInspector]
	public string resume;
	[HideInInspector]
	public string reset;
	[HideInInspector]
	public string team;
	[HideInInspector]
	public string Won;
	[HideInInspector]
	public string Draw;
	[HideInInspector]
	public string Lost;
	[HideInInspector]
	public string GF;
	[HideInInspector]
	public string GA;
	[HideInInspector]
	public string GD;
	[HideInInspector]
	public string Points;
	[HideInInspector]
	public string exit;

	[HideInInspector]
	public string pause;
	[HideInInspector]
	public string next;

	[HideInInspector]
	public string lig_takimResetPaneli;
	[HideInInspector]
	public string yes;
	[HideInInspector]
	public string no;

	/// <summary>
	/// Global access point, set by the first DataManager to wake; any later one destroys its own
	/// GameObject.
	/// </summary>
	public static DataManager Instance { get; set; }
	void Awake()
	{
		// Only the first instance is kept and marked DontDestroyOnLoad, so it carries the tables
		// across scene changes. A second copy that arrives with a newly loaded scene removes
		// itself.
		if (Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			Destroy(this.gameObject);
		}

		// The country list and team arrays are built in Awake rather than Start, so they are
		// filled before any other component's Start reads them.
		country = new string[]{"england","france","germany","portuguese","italian","russia",
			"spain","turkey"};
		TakimlariOlustur();
	}
	void Start () {
		// Start runs once per component, so on this persistent instance it labels only the first
		// scene. Later scenes are labelled only when another caller invokes Language or
		// MenuDiliniOlustur.
		CihazDiliniEldeEt ();
	}
	/// <summary>
	/// Assigns fresh arrays on each call, so any reference a caller kept to an earlier array no
	/// longer matches the field afterwards.
	/// </summary>
	public void TakimlariOlustur()
	{
		turkey= new string[]{"Akhisarspor", "Alanyaspor", "Ankaragucu", "Antalyaspor", "Basaksehir", "Besiktas", "Bursaspor", "Caykurrizespor", "Erzurumspor", "Fenerbahce", 
			"Galatasaray", "Goztepe", "Kasimpasa", "Kayserispor", "Konyaspor", "Malatyaspor", "Sivasspor", "Trabzonspor" };
		russia= new string[]{"Alania Vladikavkaz", "Amkar Perm", "Anzhi Makhachkala", "CSKA Moscow", "Dynamo Moscow", "Krasnodar", "KS Samara", 
			"Kuban Krasnodar", "Lokomotiv Moscow", "Mordovia Saransk", "Rostov", "Rubin Kazan", "Spartak Moscow", "Terek Grozny", "VN Novgorod", "Zenit" };
		france= new string[]{"Amiens SC", "Angers", "Bordeaux", "Caen", "Dijon", "Guingamp", "Lille OSC", "Marseille", "Monaco", "Montpellier", "Nantes", 
			"Nice", "Nimes Olympique", "O. Lyon", "Paris SG", "Reims", "Rennes", "St Etienne", "Strasbourg", "Toulouse" };
		germany= new string[]{"Augsburg", "Bayer Leverkusen", "Bayern Munich", "Borussia Dortmund", "Eintracht Frankfurt", "Fortuna Dusselsdorf", "Freiburg", 
			"Hannover 96", "Hertha Berlin", "Hoffenheim", "Mainz 05", "Mochengladbach", "Nurnberg", "RB Leipzig", "Schalke 04", "Stuttgart", "Werder Bremen", 
			"Wolfsburg" };
		portuguese= new string[]{"Académica", "Arouca", "Boavista", "Estoril", "FC Porto", "Gil Vicente", "Lissabon", "Marítimo", "Moreirense", "Nacional", 
			"Olhanense", "Paços de Ferreira", "Penafiel", "Rio Ave", "S.L. Benfica", "SC Beira-Mar", "Sporting Braga", "Sporting Lisbon", "Vitória de Guimarães", 
			"Vitória de Setúbal" };
		italian= new string[]{"AC Milan", "AS Roma", "Atalanta", "Bologna", "Cagliari", "Cheivo", "Empoli", "Fiorentina", "Frosinone", "Genoa", "Inter", "Juventus", 
			"Lazio", "Napoli", "Parma", "Sampdoria", "Sassuolo", "Spal", "Torino FC", "Udinese" };
		england= new string[]{"Arsenal", "Bournemouth", "Brighton & Hove", "Burnley", "Cardiff", "Chelsea", "Crystal Palace", "Everton", "Fulham", "Huddersfield Town", 
			"Leicester City", "Liverpool", "Man. City", "Man. United", "Newcastle Utd", "Southampton", "Tottenham Hotspur", "Watford", "West Ham Utd", "Wolverhampton" };
		spain= new string[]{"Alaves", "Athletic Bilbao", "Atletico Madrid", "Celta Vigo", "Eibar", "Espanyol", "FC Barcelona", "Getafe", "Girona", "Huesca", "Leganes",
			"Levante", "Rayo Vallecano", "Real Betis", "Real Madrid", "Real Sociedad", "Real Valladollid", "Sevilla", "Valencia CF", "Villarreal" };
	}
	/// <summary>
	/// Resolves the language once and persists it. The literal string "null" is the default
	/// returned when "secilenDil" was never saved, so getting it back marks a first run. Example:
	/// on a French device the first launch stores "fr", and every later launch reads "fr" back even
	/// if the device language changes.
	/// </summary>
	public void CihazDiliniEldeEt()
	{
			if (PlayerPrefs.GetString ("secilenDil", "null") == "null") {

				// Maps the device language to a code. Dutch shares "de", Spanish uses "sp", and
				// any language without a case, Russian included, falls back to "en". As a result
				// "ru" is used only when a caller or a saved preference supplies it.
				switch (Application.systemLanguage) {
				case SystemLanguage.French:
					language = "fr";
					break;
				case SystemLanguage.Turkish:
					language = "tr";
					break;
				case SystemLanguage.Dutch:
				case SystemLanguage.German:
					language = "de";
					break;
				case SystemLanguage.Portuguese:
					language = "pt";
					break;
				case SystemLanguage.Spanish:
					language = "sp";
					break;
				case SystemLanguage.English:
					language = "en";
					break;
				case SystemLanguage.Unknown:
					language = "en";
					break;
				default:
					language = "en";
					break;
				}
				PlayerPrefs.SetString ("secilenDil", language);
				// Save writes the preferences to disk immediately instead of waiting for the
				// application to quit.
				PlayerPrefs.Save ();
			} else {
				language = PlayerPrefs.GetString ("secilenDil", "null");
			}
				
		// Both branches end here, so the labels are set whether the code came from the device or
		// from storage.
		Language (language);
	}

	/// <summary>
	/// Fills every label field for the given code, then labels the current scene. The code must
	/// exactly match one of "en", "tr", "pt", "sp", "de", "fr" or "ru". Any other value matches no
	/// case and leaves the fields as they were (null on the first call) before MenuDiliniOlustur
	/// writes them into the scene.
	/// </summary>
	public void Language(string hangiDil)
	{
		switch (hangiDil) {
		case "en":
			{
				select_country = "Select Country";
				finger_football = "Finger Football";
				one_player = "Single player";
				two_player = "Two player";
				tournament = "Tournament";
				leage = "League";
				time = "Time";
				duration = "Duration";
				setting = "Setting";
				power = "Power";
				menu = "Menu";
				start = "Start";
				restart = "Restart";
				resume_tournament = "Resume Tournament";
				repeat = "Repeat";
				resume = "Resume";
				reset = "Reset";
				team = "Teams";
				Won = "W";
				Draw = "D";
				Lost = "L";
				GF = "GF";
				GA = "GA";
				GD = "GD";
				Points = "P";
				exit = "Exit";
				resultText [0] = "You win";
				resultText [1] = "You have lost";
				resultText [2] = "P1 win";
				resultText [3] = "P2 win";
				resultText [4] = "Draw";
				pause = "Pause";
				next = "Next";
				lig_takimResetPaneli = "Would you like to select new a team ?";
				yes = "Yes";
				no = "no";
			} 
			break;
		case "tr":
			{
				select_country = "Ülke Seç";
				finger_football = "Parmak Futbolu";
				one_player = "Tek kisilik";
				two_player = "İki kisilik";
				tournament = "Turnuva";
				leage = "Lig";
				time = "Süre";
				duration = "Süre";
				setting = "Ayarlar";
				power = "Güç";
				menu = "Menü";
				start = "Basla";
				restart = "Tekrar Oyna";
				resume_tournament = "Turnuvaya devam et";
				repeat = "Tekrar";
				resume = "Devam Et";
				reset = "Sil";
				team = "Takımlar";
				Won = "G";
				Draw = "B";
				Lost = "M";
				GF = "AG";
				GA = "YG";
				GD = "A";
				Points = "P";
				exit = "Çıkış";
				resultText [0] = "Kazandınız :)";
				resultText [1] = "Kaybettiniz :(";
				resultText [2] = "P1 kazandı";
				resultText [3] = "P2 kazandı";
				resultText [4] = "Berabere";
				pause = "Durduruldu";
				next = "Ileri";
				lig_takimResetPaneli = "Takımınızı değiştirip verileri sıfırlamak istiyor musunuz ?";
				yes = "Evet";
				no = "Hayir";
			}
			break;
		case "pt":
			select_country = "Selecione o pais";
			finger_football = "Futebol do dedo";
			one_player = "Único jogador";
			two_player = "Dois jogadores";
			tournament = "Torneio";
			leage = "Liga";
			time = "Tempo";
			duration = "Duração";
			setting = "Configuração";
			power = "Poder";
			menu = "Menu de";
			start = "Início";
			restart = "Reiniciar";
			resume_tournament = "Torneio de currículo";
			repeat = "Repita";
			resume = "Currículo";
			reset = "Redefinir";
			team = "Equipes";
			Won = "W";
			Draw = "D";
			Lost = "L";
			GF = "GF";
			GA = "GA";
			GD = "GD";
			Points = "P";
			exit = "Saída";
			resultText [0] = "Você ganha";
			resultText [1] = "Você perdeu";
			resultText [2] = "P1 vitória";
			resultText [3] = "P2 vitória";
			resultText [4] = "Sorteio";
			pause = "Pausa";
			next = "Na próxima";
			lig_takimResetPaneli = "Gostaria de selecionar novo uma equipe";
			yes = "Sim";
			no = "Não";
			break;
		case "sp":
			select_country = "Seleccionar País";
			finger_football = "Dedo del fútbol";
			one_player = "Un solo jugador";
			two_player = "Dos jugadores";
			tournament = "Torneo";
			leage = "Liga";
			time = "Tiempo";
			duration = "Duración";
			setting = "Ajuste";
			power = "Energía";
			menu = "Menú";
			start = "Inicio";
			restart = "Reiniciar";
			resume_tournament = "Resumen torneo";
			repeat = "Repetir";
			resume = "Curriculum Vitae";
			reset = "RESET";
			team = "Equipos";
			Won = "W";
			Draw = "D";
			Lost = "L";
			GF = "GF";
			GA = "GA";
			GD = "GD";
			Points = "P";
			exit = "Salida";
			resultText [0] = "usted gana";
			resultText [1] = "Han perdido";
			resultText [2] = "P1 ganar";
			resultText [3] = "P2 ganar";
			resultText [4] = "Sorteo";
			pause = "Pausa";
			next = "Siguiente";
			lig_takimResetPaneli = "Quieres seleccionar nuevo equipo";
			yes = "Sí";
			no = "no";
			break;
		case "de":
			select_country = "Land Auswählen";
			finger_football = "Finger Fußball";
			one_player = "Einzelspieler";
			two_player = "Zwei Spieler";
			tournament = "Turnier";
			leage = "Liga";
			time = "Zeit";
			duration = "Dauer";
			setting = "Einstellung";
			power = "Macht";
			menu = "Menü";
			start = "Start";
			restart = "Neu starten";
			resume_tournament = "Lebenslauf-Turnier";
			repeat = "Wiederholen Sie die";
			resume = "Lebenslauf";
			reset = "Zurücksetzen";
			team = "Mannschaften";
			Won = "W";
			Draw = "D";
			Lost = "L";
			GF = "GF";
			GA = "GA";
			GD = "GD";
			Points = "P";
			exit = "Ausfahrt";
			resultText [0] = "Sie gewinnen";
			resultText [1] = "Sie haben verloren";
			resultText [2] = "P1 gewinnen";
			resultText [3] = "P2 gewinnen";
			resultText [4] = "Zeichnen";
			pause = "Pause";
			next = "Nächste";
			lig_takimResetPaneli = "Möchten Sie ein Team neu auswählen";
			yes = "Ja";
			no = "Nein";
			break;
		case "fr":
			select_country = "Choisissez le Pays";
			finger_football = "Football à doigts";
			one_player = "Joueur unique";
			two_player = "Deux joueurs";
			tournament = "Tournoi";
			leage = "Ligue";
			time = "Temps";
			duration = "Durée";
			setting = "Réglage";
			power = "Puissance";
			menu = "Menu";
			start = "Début";
			restart = "Redémarrez";
			resume_tournament = "Tournoi de curriculum vitae";
			repeat = "Répétez";
			resume = "Curriculum vitae";
			reset = "Remise à zéro";
			team = "Équipes";
			Won = "W";
			Draw = "D";
			Lost = "L";
			GF = "GF";
			GA = "GA";
			GD = "GD";
			Points = "P";
			exit = "Sortie";
			resultText [0] = "vous gagnez";
			resultText [1] = "Vous avez perdu";
			resultText [2] = "P1 victoire";
			resultText [3] = "P2 victoire";
			resultText [4] = "Tirage au sort";
			pause = "Pause";
			next = "Prochaine";
			lig_takimResetPaneli = "Vous souhaitez sélectionner de nouveau une équipe";
			yes = "Oui";
			no = "Non";
			break;
		case "ru":
			select_country = "выберите страну";
			finger_football = "Finger Football";
			one_player = "Один игрок";
			two_player = "Два игрока";
			tournament = "Турнир";
			leage = "Лига";
			time = "Время";
			duration = "Продолжительность";
			setting = "Настройка";
			power = "Мощность";
			menu = "Меню";
			start = "Начало";
			restart = "Перезагрузка";
			resume_tournament = "Резюме турнира";
			repeat = "Повторите";
			resume = "Резюме";
			reset = "Сброс";
			team = "Команды";
			Won = "W";
			Draw = "D";
			Lost = "L";
			GF = "GF";
			GA = "GA";
			GD = "GD";
			Points = "P";
			exit = "Выход";
			resultText [0] = "Победа за Вами";
			resultText [1] = "Вы потеряли";
			resultText [2] = "P1 Победа";
			resultText [3] = "P2 Победа";
			resultText [4] = "Ничья";
			pause = "Пауза";
			next = "Следующая";
			lig_takimResetPaneli = "Вы хотели бы выбрать новые команды";
			yes = "Да";
			no = "Нет";
			break;
		}
		// Runs after every switch, so changing the language at runtime also rewrites the labels of
		// the scene currently shown.
		MenuDiliniOlustur ();
			
	}

	/// <summary>
	/// Chooses which labels to set by exact active-scene name, and leaves scenes not listed
	/// untouched. Each path passed to GameObject.Find must name an active object in that scene.
	/// Otherwise Find returns null and the chained GetComponent throws a NullReferenceException.
	/// </summary>
	public void MenuDiliniOlustur()
	{
		string sceneName = SceneManager.GetActiveScene().name;

		// This scene has a single heading, so select_country is its only localized text.
		if (sceneName=="ChooseCountry") {
			GameObject.Find ("Player_1_Team/Lable").GetComponent<TextMesh> ().text = select_country;
				
		}
		else if (sceneName=="Menu-c#") {
			
			// The menu buttons are TextMesh labels on children named ButtonLable under gameMode_1
			// to gameMode_4, in the order single player, two players, tournament, league.
			GameObject.Find ("gameMode_1/ButtonLable").GetComponent<TextMesh> ().text = one_player;
			GameObject.Find ("gameMode_2/ButtonLable").GetComponent<TextMesh> ().text = two_player;
			GameObject.Find ("gameMode_3/ButtonLable").GetComponent<TextMesh> ().text = tournament;
			GameObject.Find ("gameMode_4/ButtonLable").GetComponent<TextMesh> ().text = leage;
			GameObject.Find ("fingerFootballTextMesh").GetComponent<TextMesh> ().text = finger_football;
		}
		else if (sceneName=="Config-c#") {
			// Config-c# and Lig_Config-c# use the same object layout, so both blocks set identical
			// paths. A layout change in either scene needs its block updated to match.
			GameObject.Find ("SceneLabel/Lable").GetComponent<TextMesh> ().text = setting;
			GameObject.Find ("Player_1_Team/bgCell/PowerSt").GetComponent<TextMesh> ().text = power;
			GameObject.Find ("Player_1_Team/bgCell/TimeSt").GetComponent<TextMesh> ().text = time;
			GameObject.Find ("Player_2_Team/bgCell/PowerSt").GetComponent<TextMesh> ().text = power;
			GameObject.Find ("Player_2_Team/bgCell/TimeSt").GetComponent<TextMesh> ().text = time;
				GameObject.Find("Duration/Lable").GetComponent<TextMesh>().text=duration;
		}		
		else if (sceneName=="Lig_Config-c#") {
			GameObject.Find ("SceneLabel/Lable").GetComponent<TextMesh> ().text = setting;
			GameObject.Find ("Player_1_Team/bgCell/PowerSt").GetComponent<TextMesh> ().text = power;
			GameObject.Find ("Player_1_Team/bgCell/TimeSt").GetComponent<TextMesh> ().text = time;
			GameObject.Find ("Player_2_Team/bgCell/PowerSt").GetComponent<TextMesh> ().text = power;
			GameObject.Find ("Player_2_Team/bgCell/TimeSt").GetComponent<TextMesh> ().text = time;
			GameObject.Find("Duration/Lable").GetComponent<TextMesh>().text=duration;
		}
		else if (sceneName=="Lig_Siralama-c#") {
			// The league table mixes world-space TextMesh buttons with uGUI Text headers under
			// Canvas, which is why the two groups fetch different component types.
			GameObject.Find("BtnExit/ExitText").GetComponent<TextMesh>().text=menu;
			GameObject.Find("BtnStart/StartText").GetComponent<TextMesh>().text=start;
			GameObject.Find("BtnReset/ResetText").GetComponent<TextMesh>().text=reset;

			// The header cells follow the table columns: team, won, drawn, lost, goals for, goals
			// against, goal difference and points.
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextTakim").GetComponent<Text> ().text = team;
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextG").GetComponent<Text> ().text = Won;
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextB").GetComponent<Text> ().text = Draw;
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextM").GetComponent<Text> ().text = Lost;
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextAG").GetComponent<Text> ().text = GF;
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextYG").GetComponent<Text> ().text = GA;
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextA").GetComponent<Text> ().text = GD;
			GameObject.Find ("Canvas/PanelUstAciklamalar/TextP").GetComponent<Text> ().text = Points;
		}
		else if (sceneName=="Tournament-c#") {
			// The tournament scene reuses SceneLabel/Lable as its title, as the config scenes do,
			// but shows the tournament string there.
			GameObject.Find ("SceneLabel/Lable").GetComponent<TextMesh> ().text = tournament;
			GameObject.Find ("BtnStart/StartText").GetComponent<TextMesh> ().text = start;
			GameObject.Find ("BtnExit/ExitText").GetComponent<TextMesh> ().text = exit;
		}
			
	}

	/// <summary>
	/// Labels the reset confirmation panel. It must be called while Canvas/ResetPanel is active,
	/// because GameObject.Find does not return inactive objects.
	/// </summary>
	public void LigSiralamaResetPaneli(){
		GameObject.Find ("Canvas/ResetPanel/Panel/Text").GetComponent<Text> ().text = lig_takimResetPaneli;
		GameObject.Find ("Canvas/ResetPanel/Panel/ButtonEvet/Text").GetComponent<Text> ().text = yes;
		GameObject.Find ("Canvas/ResetPanel/Panel/ButtonHayir/Text").GetComponent<Text> ().text = no;
	}
	/// <summary>
	/// sirasi indexes resultText and must be 0 to 4, otherwise the array access throws.
	/// </summary>
	public void MacSonuBasariYazisi(int sirasi)
	{
		// An "IsLig" value of 4 marks a league match. Any other value, including 0 when the key
		// was never stored, gets Restart and Menu buttons here.
		if (PlayerPrefs.GetInt("IsLig") != 4) {
			GameObject.Find ("gameStatusPlane/ResultTexture").
			GetComponent<TextMesh> ().text = resultText[sirasi];

			GameObject.Find ("gameStatusPlane/RestartBtn")
				.GetComponentInChildren<TextMesh> ().text = restart;
			GameObject.Find ("gameStatusPlane/MenuBtn")
				.GetComponentInChildren<TextMesh> ().text = menu;
		}


		// The tournament check is separate from the league checks. A tournament match with IsLig
		// not 4 therefore gets Restart, Menu and Resume Tournament all labelled.
		if (PlayerPrefs.GetInt ("IsTournament") == 1) {			
			GameObject.Find ("gameStatusPlane/ContinueTournamentBtn")
				.GetComponentInChildren<TextMesh> ().text = resume_tournament;
		}

		// A league match shows Next instead of Restart; Menu and the result text are set here
		// because the first block was skipped.
		if (PlayerPrefs.GetInt("IsLig")==4) {
			GameObject.Find ("gameStatusPlane/IleriBtn")
				.GetComponentInChildren<TextMesh> ().text = next;

			GameObject.Find ("gameStatusPlane/MenuBtn")
				.GetComponentInChildren<TextMesh> ().text = menu;
				
			GameObject.Find("gameStatusPlane/ResultTexture")
				.GetComponent<TextMesh>().text=resultText[sirasi];
		}
	
	}
	/// <summary>
	/// Labels the pause panel. Call it after the pause plane is shown, since GameObject.Find
	/// returns only active objects.
	/// </summary>
	public void PauseTiklandi()
	{
		GameObject.Find ("PauseBtn/PausePlane/PauseLabel").GetComponent<TextMesh> ().text = pause;
		GameObject.Find("PauseBtn/PausePlane/MenuBtn").GetComponentInChildren<TextMesh>().text = menu;
		GameObject.Find("PauseBtn/PausePlane/ResumeBtn").GetComponentInChildren<TextMesh>().text = resume;

	}
}
