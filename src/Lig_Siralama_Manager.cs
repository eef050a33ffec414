/*
 * Shows the league standings and fixture list for the country league chosen earlier, and launches
 * the next match. Start runs first: it builds the team list from DataManager, loads the saved
 * per-country fixture JSON into soalDataJsonYaz, and FiksturuOlustur then builds one UI row per
 * match and per team, fills the stats and reorders the rows by points. The state shared between
 * these steps is the JSON object, the team list and PlayerPrefs, with most keys prefixed by the
 * selected country. After that, Update polls for taps and raycasts them against named 3D buttons
 * to start, exit, reset or change the formation and match length. When the played-match count
 * reaches the fixture length, a champion or non-champion panel is shown instead of continuing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;


/// <summary>
/// Scene controller that reads and writes PlayerPrefs and one JSON file per country under
/// Application.persistentDataPath, and finds its UI by fixed hierarchy paths under "Canvas".
/// </summary>
public class Lig_Siralama_Manager : MonoBehaviour
{
    string filePath;
    string jsonString;
    /// <summary>
    /// Parsed fixture JSON. The keys read here are "maclar", "takimListesi", "rakipTakimListesi"
    /// and the 1-based "takimNo_k" arrays.
    /// </summary>
    public JsonData soalDataJsonYaz;
    /// <summary>
    /// Number of teams in the selected country's DataManager array. JsonTakimBilgileri sets it, and
    /// processStart sets it again to the same length.
    /// </summary>
    int takimSayisi;
    string secilenTeam;
    /// <summary>
    /// Team names in DataManager order. Each name also becomes the GameObject name of that team's
    /// standings row, so GameObject.Find can reach the row by name.
    /// </summary>
    ArrayList takimListesi = new ArrayList();
    public GameObject takimlarVePuanlari;
    GameObject takimlar;
    public static int torunamentLevel;
    public GameObject btnStart;
    public GameObject btnStartText;
    public GameObject btnExit;
    public GameObject secilenTakimFormasi;
    public TextMesh secilenTakimIsmi;
    string _secilenTakimIsmi;
    /// <summary>
    /// Read from the same "Lig_PlayerFlag" key as playerFlag. It is written back as "PlayerFlag"
    /// when a match starts.
    /// </summary>
    int _secilenTakimSirasi;
    string ekranaYazilacakMAclar;
    /// <summary>
    /// Matches already played in this country's league. It is also the index of the next opponent
    /// in "rakipTakimListesi".
    /// </summary>
    public int oynananMacSayisi;
    public GameObject maclarPrefab;
    GameObject maclarBtn;

    private bool canTap = true;
    private float buttonAnimationSpeed = 11f;

    public Texture2D[] availableFlags;

    public AudioClip tapSfx;

    /// <summary>
    /// Index into availableTimes, kept in range by fixCounterLengths and saved as "GameTime".
    /// </summary>
    private int timeCounter;
    public string[] availableTimes;
    public string[] availableFormations;
    public GameObject p1FormationLabel;
    /// <summary>
    /// Index into availableFormations. It starts at 0 on every scene load and is only saved, as
    /// "PlayerFormation", when BtnStart is tapped.
    /// </summary>
    private int p1FormationCounter;

    public GameObject gameTimeLabel;
    public GameObject arab_3_min;
    public GameObject arab_5_min;
    public GameObject arab_8_min;

    public GameObject resetPaneli;

    public GameObject sampiyonPanel;
    public GameObject sampiyonOlamadinPanel;
    int playerWins;
    int playerLigKupa;
    /// <summary>
    /// Sibling index of the player's row after sorting. Index 0 is the top row, which means first
    /// place.
    /// </summary>
    int _secilenTakimHiyararsiSirasi;

    public AudioClip championSfx;

    /// <summary>
    /// One entry per standings row, holding the name and the value in column index 6. Sorting this
    /// list gives the display order.
    /// </summary>
    private List<BadGuy> badguys = new List<BadGuy>();

    //Fixture Rules
    private int playerFlag;
    /// <summary>
    /// Five per-formation flags, indexed by p1FormationCounter when the formation is stepped.
    /// </summary>
    bool[] isAvailableForm = new bool[5];



    /// <summary>
    /// Shared by tapManager between building the ray and reading the raycast hit.
    /// </summary>
    RaycastHit hitInfo;
    Ray ray;

    /// <summary>
    /// The order is required: the team list must exist before FiksturuOlustur creates rows from it
    /// and looks them up by name.
    /// </summary>
    void Start()
    {


        DataManager.Instance.MenuDiliniOlustur();
        // The default "turkey" is used when no team has been saved. Every per-league key below is
        // built by prefixing this string.
        secilenTeam = PlayerPrefs.GetString("secilenTeam", "turkey");
        oynananMacSayisi = PlayerPrefs.GetInt(secilenTeam + "oynananMacSayisi", 0);

        playerLigKupa = PlayerPrefs.GetInt("ligKupaAdeti", 0);
        playerWins = PlayerPrefs.GetInt("PlayerWins");
        Debug.Log(oynananMacSayisi);

        // Zero-based slot of the player's team. In the JSON the matching stats key is "takimNo_" +
        // (playerFlag + 1).
        playerFlag = PlayerPrefs.GetInt("Lig_PlayerFlag", 0);
        _secilenTakimIsmi = PlayerPrefs.GetString(secilenTeam + "Lig_Player1Name");
        Debug.Log("secilen takim adi: " + _secilenTakimIsmi);
        JsonTakimBilgileri();
        FiksturuOlustur();


    }

    /// <summary>
    /// A new tapManager coroutine is started on every frame while canTap is true. Most of them end
    /// at once because no tap ended that frame.
    /// </summary>
    void Update()
    {
        if (canTap)
        {
            StartCoroutine(tapManager());
        }
    }


    void TakimiEkrandaGoster()
    {

    }

    /// <summary>
    /// Copies the selected country's DataManager array into takimListesi as strings. If the country
    /// matches none of the eight names, the list stays empty and takimSayisi keeps its previous
    /// value.
    /// </summary>
    void JsonTakimBilgileri()
    {

        takimListesi = new ArrayList();
        if (secilenTeam == "turkey")
        {
            takimSayisi = DataManager.Instance.turkey.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                // Inserting at index i on a list of length i appends, so the list keeps the
                // array's order.
                takimListesi.Insert(i, DataManager.Instance.turkey[i].ToString());
            }
        }

        else if (secilenTeam == "england")
        {
            takimSayisi = DataManager.Instance.england.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                takimListesi.Insert(i, DataManager.Instance.england[i].ToString());
            }
        }

        else if (secilenTeam == "france")
        {
            takimSayisi = DataManager.Instance.france.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                takimListesi.Insert(i, DataManager.Instance.france[i].ToString());
            }
        }

        else if (secilenTeam == "germany")
        {
            takimSayisi = DataManager.Instance.germany.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                takimListesi.Insert(i, DataManager.Instance.germany[i].ToString());
            }
        }

        else if (secilenTeam == "portuguese")
        {
            takimSayisi = DataManager.Instance.portuguese.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                takimListesi.Insert(i, DataManager.Instance.portuguese[i].ToString());
            }
        }
        else if (secilenTeam == "italian")
        {
            takimSayisi = DataManager.Instance.italian.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                takimListesi.Insert(i, DataManager.Instance.italian[i].ToString());
            }
        }
        else if (secilenTeam == "russia")
        {
            takimSayisi = DataManager.Instance.russia.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                takimListesi.Insert(i, DataManager.Instance.russia[i].ToString());
            }
        }
        else if (secilenTeam == "spain")
        {
            takimSayisi = DataManager.Instance.spain.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                takimListesi.Insert(i, DataManager.Instance.spain[i].ToString());
            }
        }

    }

    /// <summary>
    /// Loads the fixture, clears any existing rows, creates one match button and one standings row
    /// per team, fills the stats, sorts the rows by points, and shows an end-of-season panel when
    /// every match has been played.
    /// </summary>
    void FiksturuOlustur()
    {
        _secilenTakimSirasi = PlayerPrefs.GetInt("Lig_PlayerFlag", 0);
        // For a local file path, the Json coroutine reads and parses without yielding, so
        // StartCoroutine runs it to the end and soalDataJsonYaz is ready on the next line.
        JsonMacListesiniAl();

        // Rows are destroyed immediately rather than at the end of the frame, so GameObject.Find
        // below cannot match an old row with the same name.
        GameObject[] maclarTag = GameObject.FindGameObjectsWithTag("maclar");
        if (maclarTag != null)
        {
            for (var i = 0; i < maclarTag.Length; i++)
            {
                DestroyImmediate(maclarTag[i]);
            }
        }


        GameObject[] takimlarTag = GameObject.FindGameObjectsWithTag("takimlar");
        if (takimlarTag != null)
        {
            for (var i = 0; i < takimlarTag.Length; i++)
            {
                DestroyImmediate(takimlarTag[i]);
            }
        }


        // Each team meets every other team twice, so N teams give 2(N−1) matches for one team. For
        // example, 8 teams give 14 buttons, filled from "maclar"[0..13].
        for (int i = 0; i < 2 * (takimSayisi - 1); i++)
        {

            maclarBtn = Instantiate(maclarPrefab);
            Transform maclar = GameObject.Find("Maclar").GetComponent<Transform>();
            maclarBtn.transform.SetParent(maclar);
            maclarBtn.GetComponent<Transform>().localScale = new Vector3(1, 1, 1);
            maclarBtn.GetComponentInChildren<Text>().text = soalDataJsonYaz["maclar"][i].ToString();
        }

        for (int i = 0; i < takimSayisi; i++)
        {
            takimlar = Instantiate(takimlarVePuanlari);
            Transform takimlarS = GameObject.Find("Canvas/ScrollRectC/Takimlar").GetComponent<Transform>();
            takimlar.transform.SetParent(takimlarS);
            takimlar.GetComponent<Transform>().localScale = new Vector3(1, 1, 1);
            // The row is named after the team so the path "Canvas/ScrollRectC/Takimlar/<name>"
            // used below reaches it.
            takimlar.name = takimListesi[i].ToString();
            takimlar.GetComponentInChildren<Text>().text = takimListesi[i].ToString();





        }

        // Tints the player's row red at 30% alpha. This lookup requires the saved Lig_Player1Name
        // to match a name in takimListesi exactly.
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi).GetComponent<Image>().color = new Color(1, 0, 0, 0.3f);


        //Data Manipulations
        //MainPLayer (Oyuncu)
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi + "/TextG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (playerFlag + 1)][0].ToString();
        // The seven child texts TextG through TextP take indices 0–6 of the player's "takimNo_"
        // array. For example, playerFlag 2 reads "takimNo_3".
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi + "/TextB").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (playerFlag + 1)][1].ToString();
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi + "/TextM").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (playerFlag + 1)][2].ToString();
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi + "/TextAG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (playerFlag + 1)][3].ToString();
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi + "/TextYG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (playerFlag + 1)][4].ToString();
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi + "/TextA").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (playerFlag + 1)][5].ToString();
        GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi + "/TextP").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (playerFlag + 1)][6].ToString();

        // The player's sort value is parsed from index 6, the same value written to TextP. It must
        // be an integer string or int.Parse throws.
        badguys.Add(new BadGuy(_secilenTakimIsmi, int.Parse(soalDataJsonYaz["takimNo_" + (playerFlag + 1)][6].ToString())));


        //Opponent
        for (int i = 0; i < soalDataJsonYaz["takimListesi"].Count; i++)
        {
            // Team names come from the JSON "takimListesi" here, not from takimListesi, so both
            // lists must hold the same names for the Find paths to resolve.
            string dataAdi = soalDataJsonYaz["takimListesi"][i].ToString();
            // JSON keys are 1-based, so slot i reads "takimNo_(i+1)". For example, slot 0 reads
            // "takimNo_1".
            if (i != playerFlag)
            {
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (i + 1)][0].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextB").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (i + 1)][1].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextM").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (i + 1)][2].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextAG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (i + 1)][3].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextYG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (i + 1)][4].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextA").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (i + 1)][5].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextP").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (i + 1)][6].ToString();

                badguys.Add(new BadGuy(dataAdi, int.Parse(GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextP").GetComponent<Text>().text)));


            }
            else
            {
                // The team at the player's slot reads the last key instead. With 8 teams and
                // playerFlag 2, that row reads "takimNo_8" rather than "takimNo_3".
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (soalDataJsonYaz["takimListesi"].Count)][0].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextB").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (soalDataJsonYaz["takimListesi"].Count)][1].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextM").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (soalDataJsonYaz["takimListesi"].Count)][2].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextAG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (soalDataJsonYaz["takimListesi"].Count)][3].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextYG").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (soalDataJsonYaz["takimListesi"].Count)][4].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextA").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (soalDataJsonYaz["takimListesi"].Count)][5].ToString();
                GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextP").GetComponent<Text>().text = soalDataJsonYaz["takimNo_" + (soalDataJsonYaz["takimListesi"].Count)][6].ToString();
                badguys.Add(new BadGuy(dataAdi, int.Parse(GameObject.Find("Canvas/ScrollRectC/Takimlar/" + dataAdi + "/TextP").GetComponent<Text>().text)));

            }

        }

        // BadGuy.CompareTo orders by ascending points. List.Sort is not stable, so teams with
        // equal points may come out in either order.
        badguys.Sort();

        // Moving each row to the top in ascending order leaves the highest-scoring row first. For
        // example, points 3, 6, 9 end up displayed as 9, 6, 3.
        foreach (var item in badguys)
        {
            var obje = GameObject.Find("Canvas/ScrollRectC/Takimlar/" + item.name).GetComponent<Transform>();
            obje.transform.SetAsFirstSibling();

        }




        _secilenTakimHiyararsiSirasi = GameObject.Find("Canvas/ScrollRectC/Takimlar/" + _secilenTakimIsmi).GetComponent<Transform>().transform.GetSiblingIndex();


        Debug.Log("oynanan mac sayisi " + oynananMacSayisi);
        // The season is over once the played count reaches the number of entries in "maclar".
        if (oynananMacSayisi >= soalDataJsonYaz["maclar"].Count)
        {


            // Only the top row counts as champion. On a points tie, the sort order decides which
            // team is at index 0.
            if (_secilenTakimHiyararsiSirasi == 0)
            {
                sampiyonPanel.SetActive(true);
                playSfx(championSfx);
                // The compound assignments raise the fields and store the new totals in one step.
                // The trophy count is then read back for the panel. They are counted once a
                // season: the flag stays set until this country's league is reset.
                if (PlayerPrefs.GetInt(secilenTeam + "ligKupaAlindi", 0) == 0)
                {
                    PlayerPrefs.SetInt("ligKupaAdeti", playerLigKupa += 1);
                    PlayerPrefs.SetInt("PlayerWins", playerWins += 1);
                    PlayerPrefs.SetInt(secilenTeam + "ligKupaAlindi", 1);
                }
                playerLigKupa = PlayerPrefs.GetInt("ligKupaAdeti", 0);
                GameObject.Find("Canvas/SampiyonPanel/SampiyonTakimText").GetComponent<Text>().text = _secilenTakimIsmi;
                GameObject.Find("Canvas/SampiyonPanel/ImageCup/KazanilanKupaText").GetComponent<Text>().text = playerLigKupa.ToString();

            }
            else
            {
                // Any finish other than first shows this panel, and nothing is saved.
                sampiyonOlamadinPanel.SetActive(true);
            }


        }
    }

    /// <summary>
    /// Ends the season for this country: it deletes the fixture file and clears the played count
    /// and trophy flag before returning to the menu.
    /// </summary>
    public void LigSonuPaneliMenuBtn()
    {
        // The existence check keeps File.Delete from running when no fixture file was saved.
        if (File.Exists(Application.persistentDataPath + "/" + secilenTeam + "macListesi.json"))
        {
            File.Delete(Application.persistentDataPath + "/" + secilenTeam + "macListesi.json");
        }

        // Resetting "ligKupaAlindi" lets the next season's title be counted again.
        PlayerPrefs.SetInt(secilenTeam + "oynananMacSayisi", 0);
        PlayerPrefs.SetInt(secilenTeam + "ligKupaAlindi", 0);


        SceneManager.LoadScene("Menu-c#");

    }

    /// <summary>
    /// The file name is the country prefix plus "macListesi.json", the same path that both reset
    /// routines delete.
    /// </summary>
    public void JsonMacListesiniAl()
    {
        filePath = Application.persistentDataPath + "/" + secilenTeam + "macListesi.json";

        // Started by string name, so the method name must stay "Json" for this call to find it.
        StartCoroutine("Json");

    }

    /// <summary>
    /// A path containing "://" is fetched with WWW, and the coroutine waits for the download. Any
    /// other path is read from disk synchronously. Both branches parse the text with LitJson's
    /// JsonMapper.
    /// </summary>
    IEnumerator Json()
    {
        if (filePath.Contains("://"))
        {
            WWW www = new WWW(filePath);

            yield return www;

            jsonString = www.text;
            soalDataJsonYaz = JsonMapper.ToObject(jsonString);

        }

        else
        {

            // File.ReadAllText throws if the file does not exist, so a fixture file must already
            // have been saved for this country.
            jsonString = File.ReadAllText(filePath);

            soalDataJsonYaz = JsonMapper.ToObject(jsonString);
        }

    }

    /// <summary>
    /// Handles the reset panel's two buttons by their string argument. Any other value does
    /// nothing.
    /// </summary>
    public void ResetMenuBtnler(string hangiBtn)
    {

        // Performs the same cleanup as LigSonuPaneliMenuBtn, but loads "Lig_Config-c#" instead of
        // the menu.
        if (hangiBtn == "Evet")
        {
            if (File.Exists(Application.persistentDataPath + "/" + secilenTeam + "macListesi.json"))
            {
                File.Delete(Application.persistentDataPath + "/" + secilenTeam + "macListesi.json");
            }
            PlayerPrefs.SetInt(secilenTeam + "oynananMacSayisi", 0);
            PlayerPrefs.SetInt(secilenTeam + "ligKupaAlindi", 0);
            SceneManager.LoadScene("Lig_Config-c#");


        }
        else if (hangiBtn == "Hayir")
        {
            // The other choice only hides the panel and keeps all saved progress.
            resetPaneli.SetActive(false);


        }
    }

    /// <summary>
    /// Runs before Start. It restores normal time in case an earlier scene changed it, then fills
    /// the labels from saved settings.
    /// </summary>
    void Awake()
    {

        Time.timeScale = 1;
        Time.fixedDeltaTime = 0.02F;

        // The stored "GameTime" must be a valid index into availableTimes, or this line throws.
        gameTimeLabel.GetComponent<TextMesh>().text = availableTimes[PlayerPrefs.GetInt("GameTime", 0)];
        timeCounter = PlayerPrefs.GetInt("GameTime", 0);
        // p1FormationCounter is still 0 here, so the first formation is always shown on load.
        p1FormationLabel.GetComponent<TextMesh>().text = availableFormations[p1FormationCounter];

        canTap = true;

    }

    /// <summary>
    /// Turns a finished touch or a mouse release into a raycast and acts on the hit object's name.
    /// A touch that ended takes precedence over the mouse.
    /// </summary>
    IEnumerator tapManager()
    {
        if (Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Ended)
        {
            ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        }
        else
        {
            // Nothing was released this frame, so the coroutine ends without raycasting.
            yield break;
        }

        // Physics.Raycast only hits objects with 3D colliders, so each button needs one and a name
        // that matches a case below.
        if (Physics.Raycast(ray, out hitInfo))
        {
            GameObject objectHit = hitInfo.transform.gameObject;

            switch (objectHit.name)
            {
                case "BtnStart":
                    playSfx(tapSfx);
                    // The formation is saved only on start. Stepping the formation on its own does
                    // not persist it.
                    PlayerPrefs.SetInt("PlayerFormation", p1FormationCounter);
                    StartCoroutine(animateButton(objectHit));
                    // The half-second wait lets the button animation play before the scene
                    // changes. At 60 fps each animation phase takes about six frames, roughly 0.1
                    // s.
                    yield return new WaitForSeconds(.5f);
                    processStart();
                    break;

                case "BtnExit":
                    playSfx(tapSfx);
                    StartCoroutine(animateButton(objectHit));
                    yield return new WaitForSeconds(.5f);
                    SceneManager.LoadScene("Menu-c#");
                    break;

                case "BtnReset":
                    playSfx(tapSfx);
                    StartCoroutine(animateButton(objectHit));
                    yield return new WaitForSeconds(.5f);
                    resetPaneli.SetActive(true);
                    DataManager.Instance.LigSiralamaResetPaneli();
                    break;

                case "p1-FBL":
                    playSfx(tapSfx);
                    StartCoroutine(animateButton(objectHit));
                    // Every flag is set true first, so the do-while below stops after a single
                    // step.
                    checkAvailableForm();
                    // The counter is stepped and wrapped until it lands on an available formation.
                    // For example, with 5 formations, stepping left from 0 wraps to 4.
                    do
                    {
                        p1FormationCounter -= 1;
                        fixCounterLengths();
                    } while (isAvailableForm[p1FormationCounter] == false);
                    p1FormationLabel.GetComponent<TextMesh>().text = availableFormations[p1FormationCounter];
                    break;

                case "p1-FBR":
                    playSfx(tapSfx);
                    StartCoroutine(animateButton(objectHit));
                    checkAvailableForm();
                    do
                    {
                        p1FormationCounter += 1;
                        fixCounterLengths();
                    } while (isAvailableForm[p1FormationCounter] == false);
                    p1FormationLabel.GetComponent<TextMesh>().text = availableFormations[p1FormationCounter];
                    break;


                case "durationBtnLeft":
                    playSfx(tapSfx);
                    StartCoroutine(animateButton(objectHit));
                    // The counter is wrapped right after the step, so 0 − 1 becomes the last index
                    // of availableTimes.
                    timeCounter -= 1;
                    fixCounterLengths();
                    // Language option 0 writes the text label. Other options show one of three
                    // prebuilt objects for indices 0–2, and other indices change neither the
                    // objects nor the saved value.
                    if (pubR.language_option == 0)
                    {
                        gameTimeLabel.GetComponent<TextMesh>().text = availableTimes[timeCounter];
                        PlayerPrefs.SetInt("GameTime", timeCounter);
                    }
                    else
                    {
                        if (timeCounter == 0)
                        {
                            arab_3_min.SetActive(true);
                            arab_5_min.SetActive(false);
                            arab_8_min.SetActive(false);
                            PlayerPrefs.SetInt("GameTime", 0);
                        }
                        else if (timeCounter == 1)
                        {
                            arab_3_min.SetActive(false);
                            arab_5_min.SetActive(true);
                            arab_8_min.SetActive(false);
                            PlayerPrefs.SetInt("GameTime", 1);
                        }
                        else if (timeCounter == 2)
                        {
                            arab_3_min.SetActive(false);
                            arab_5_min.SetActive(false);
                            arab_8_min.SetActive(true);
                            PlayerPrefs.SetInt("GameTime", 2);
                        }
                    }
                    break;

                case "durationBtnRight":
                    playSfx(tapSfx);
                    StartCoroutine(animateButton(objectHit));
                    timeCounter += 1;
                    fixCounterLengths();
                    if (pubR.language_option == 0)
                    {
                        gameTimeLabel.GetComponent<TextMesh>().text = availableTimes[timeCounter];
                        PlayerPrefs.SetInt("GameTime", timeCounter);
                    }
                    else
                    {
                        if (timeCounter == 0)
                        {
                            arab_3_min.SetActive(true);
                            arab_5_min.SetActive(false);
                            arab_8_min.SetActive(false);
                            PlayerPrefs.SetInt("GameTime", 0);
                        }
                        else if (timeCounter == 1)
                        {
                            arab_3_min.SetActive(false);
                            arab_5_min.SetActive(true);
                            arab_8_min.SetActive(false);
                            PlayerPrefs.SetInt("GameTime", 1);
                        }
                        else if (timeCounter == 2)
                        {
                            arab_3_min.SetActive(false);
                            arab_5_min.SetActive(false);
                            arab_8_min.SetActive(true);
                            PlayerPrefs.SetInt("GameTime", 2);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Marks every formation as available, so every formation can be selected.
    /// </summary>
    void checkAvailableForm()
	{
        for (int i = 0; i < isAvailableForm.Length; i++)
        {
            isAvailableForm[i] = true;
        }

        isAvailableForm[2] = true;
        isAvailableForm[3] = true;
        isAvailableForm[4] = true;
	}

    /// <summary>
    /// Wraps both counters at either end. Going past the last index returns to 0, and going below 0
    /// jumps to the last index.
    /// </summary>
    void fixCounterLengths()
    {
        if (p1FormationCounter > availableFormations.Length - 1) { p1FormationCounter = 0; }
        if (p1FormationCounter < 0) { p1FormationCounter = availableFormations.Length - 1; }

        if (timeCounter > availableTimes.Length - 1) { timeCounter = 0; }
        if (timeCounter < 0) { timeCounter = availableTimes.Length - 1; }
    }

    /// <summary>
    /// Hands the next match's settings to the game scene through PlayerPrefs and then loads it.
    /// </summary>
    void processStart()
    {
        PlayerPrefs.SetString("Player1Name", _secilenTakimIsmi);
        PlayerPrefs.SetInt("PlayerFlag", _secilenTakimSirasi);

        // Both opponent flag keys take the played-match count rather than a team index.
        PlayerPrefs.SetInt("OpponentFlag", oynananMacSayisi);


        PlayerPrefs.SetInt("Player2Flag", oynananMacSayisi);
        // The n-th match's opponent is entry n of "rakipTakimListesi". For example, with 3 matches
        // played, the entry at index 3 is used.
        PlayerPrefs.SetString("Player2Name", soalDataJsonYaz["rakipTakimListesi"][oynananMacSayisi].ToString());
        PlayerPrefs.SetInt("GameMode", 0);

        // Finds the opponent's position in the country's DataManager array. If the name is not
        // found, "Lig_Player2FlagSirasi" keeps whatever value it held before, and with duplicate
        // names the last match wins.
        if (secilenTeam == "turkey")
        {
            takimSayisi = DataManager.Instance.turkey.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.turkey[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }

        else if (secilenTeam == "england")
        {
            takimSayisi = DataManager.Instance.england.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.england[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }

        else if (secilenTeam == "france")
        {
            takimSayisi = DataManager.Instance.france.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.france[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }

        else if (secilenTeam == "germany")
        {
            takimSayisi = DataManager.Instance.germany.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.germany[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }

        else if (secilenTeam == "portuguese")
        {
            takimSayisi = DataManager.Instance.portuguese.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.portuguese[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }

        else if (secilenTeam == "italian")
        {
            takimSayisi = DataManager.Instance.italian.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.italian[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }

        else if (secilenTeam == "russia")
        {
            takimSayisi = DataManager.Instance.russia.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.russia[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }

        else if (secilenTeam == "spain")
        {
            takimSayisi = DataManager.Instance.spain.Length;
            for (int i = 0; i < takimSayisi; i++)
            {
                if (PlayerPrefs.GetString("Player2Name") == DataManager.Instance.spain[i])
                {
                    PlayerPrefs.SetInt("Lig_Player2FlagSirasi", i);
                }
            }
        }
        SceneManager.LoadScene("Game-c#");
    }

    /// <summary>
    /// Play is called only when the AudioSource is not already playing. The clip is assigned in
    /// either case.
    /// </summary>
    void playSfx(AudioClip _clip)
    {
        GetComponent<AudioSource>().clip = _clip;
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
    }

    // Button Animation
    IEnumerator animateButton(GameObject _btn)
    {
        // The first step runs inside StartCoroutine, so canTap is already false when the caller
        // continues. This stops Update from starting new tap handlers during the animation.
        canTap = false;
        Vector3 startingScale = _btn.transform.localScale;
        // The button grows by 10% in x and y, and z is left unchanged.
        Vector3 destinationScale = startingScale * 1.1f;

        float t = 0f;

        while (t <= 1.0f)
        {
            // At 60 fps each step adds about 11/60 ≈ 0.18, so t passes 1 after six frames.
            t += Time.deltaTime * buttonAnimationSpeed;
            _btn.transform.localScale = new Vector3(Mathf.SmoothStep(startingScale.x, destinationScale.x, t), Mathf.SmoothStep(startingScale.y, destinationScale.y, t), _btn.transform.localScale.z);
            yield return 0;
        }

        float r = 0f;
        // SmoothStep clamps t at 1, so with a positive scale the last grow step lands exactly on
        // destinationScale and the shrink phase runs.
        if (_btn.transform.localScale.x >= destinationScale.x)
        {
            while (r <= 1.0f)
            {
                r += Time.deltaTime * buttonAnimationSpeed;
                _btn.transform.localScale = new Vector3(Mathf.SmoothStep(destinationScale.x, startingScale.x, r), Mathf.SmoothStep(destinationScale.y, startingScale.y, r), _btn.transform.localScale.z);
                yield return 0;
            }
        }

        // r is above 1 when the shrink loop ends, so taps are re-enabled only after the button is
        // back at its starting scale.
        if (r >= 1)
        {
            canTap = true;
        }
    }

}

/// <summary>
/// Sort key for standings rows: a team name paired with the integer read from its column index 6.
/// </summary>
public class BadGuy : IComparable<BadGuy>
{
    public string name;
    public int puan;

    public BadGuy(string newName, int newPuan)
    {
        name = newName;
        puan = newPuan;
    }


    /// <summary>
    /// Returns a negative value when this entry has fewer points. For example, 4 compared with 7
    /// gives −3. A null other sorts before every entry.
    /// </summary>
    public int CompareTo(BadGuy other)
    {
        if (other == null)
        {
            return 1;
        }

        return puan - other.puan;
    }
}
