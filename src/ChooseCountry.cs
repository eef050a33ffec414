/*
 * Lets the player cycle through country teams, shows the current team's texture on p1Team, stores
 * the chosen team and language in PlayerPrefs and loads the menu scene. The team list is copied
 * from DataManager.Instance.country, and a JSON file is read from streaming assets at start. Input
 * arrives two ways: tapManager raycasts world-space taps and clicks, and CanvasBtn handles UI
 * buttons. Both share p1TeamCounter, which fixCounterLengths wraps around the list ends. While
 * animateButton runs it clears canTap, so no new taps are handled until the pulse finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LitJson;
using System.IO;
using System;
using System.Text;
using UnityEngine.SceneManagement;

public class ChooseCountry : MonoBehaviour {

	private string filePath;
    private string jsonString;

    public JsonData soalDataJsonYaz;

    private int takimSayisi = 0;
	private string secilenTeam;

    private ArrayList takimListesi;


    public Animator _languageAnim;
	bool languageBtnTiklandiMi = true;
	string p1_name;

	public AudioClip tapSfx;


	public GameObject p1Team;

	RaycastHit hitInfo;
	Ray ray;

	/// <summary>
	/// Gates Update. animateButton clears it and sets it again only after its shrink phase
	/// completes.
	/// </summary>
	bool canTap = true;
	float buttonAnimationSpeed = 11f;

	/// <summary>
	/// Index into takimListesi of the team on show. fixCounterLengths keeps it within 0 to
	/// takimSayisi-1 after every step.
	/// </summary>
	int p1TeamCounter = 0;

	/// <summary>
	/// Availability flag per team index, read by the do-while step loops to skip unavailable teams.
	/// </summary>
	bool[] isAvailableTeam = new bool[21];

	void Start()
    {
		
		JsondaVerileriCek();
		JsonTakimBilgileri();
	}


    /// <summary>
    /// Starts a tapManager coroutine each frame while canTap is true. That coroutine exits at once
    /// unless a touch ended or the left mouse button was released this frame.
    /// </summary>
    void Update () {
		if(canTap){
			StartCoroutine(tapManager());
		}
		
	}

	void Awake() {
	}

	private void JsonTakimBilgileri()
    {
		takimListesi = new ArrayList();

		// Used as the Resources folder prefix when loading team textures, giving paths such as
		// "Country/" plus the team name.
		secilenTeam = "Country";
		takimSayisi = DataManager.Instance.country.Length;

		for(int x=0; x < takimSayisi; x++){
			takimListesi.Insert(x , DataManager.Instance.country[x].ToString());
		}

		// Stores the first team as a default, matching p1TeamCounter's starting value of 0, so a
		// selection exists even if start is never pressed.
		PlayerPrefs.SetString("secilenTeam" , takimListesi[0].ToString());
	}



	public void JsondaVerileriCek()
    {
        filePath = Path.Combine(Application.streamingAssetsPath, "SoccerTeams.json");
        // Json runs as a coroutine because when the streaming assets path is a URL it must be
        // fetched with WWW and awaited.
        StartCoroutine("Json");
	}


    IEnumerator Json()
    {
        // A path containing "://" is fetched with WWW; any other path is read straight from disk.
        if (filePath.Contains("://"))
        {
            var www = new WWW(filePath);
            yield return www;
            jsonString = www.text;
			soalDataJsonYaz = JsonMapper.ToObject(jsonString);
        }

        else 
        {
            jsonString = File.ReadAllText(filePath);
            soalDataJsonYaz = JsonMapper.ToObject(jsonString);
        }



    }

	void checkAvailableTeam()
	{
		// Marks the first takimListesi.Count entries available, so the step loops that follow stop
		// after a single step.
		for(int x = 0; x < takimListesi.Count; x++ ){
			isAvailableTeam[x] = true;
		}
	}

	

	IEnumerator tapManager()
	{

		if(Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Ended)
        {
            ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
        }
		else if(Input.GetMouseButtonUp(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		}
		else
        {
            yield break;
        }
		
		// to raycast and find out what we hit
       	if (Physics.Raycast(ray, out hitInfo, 100))
        {
            // get the object we hit and find out it's name
            GameObject objectHit = hitInfo.transform.gameObject;

			switch(objectHit.name){
				case "p1-TBR":

					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					checkAvailableTeam();

					// Steps forward at least once and wraps. With 5 teams, a counter of 4 becomes
					// 5, which fixCounterLengths resets to 0.
					do{
						p1TeamCounter++ ;
						fixCounterLengths();
					}while(!isAvailableTeam[p1TeamCounter]);
					p1Team.GetComponent<Renderer>().material.mainTexture = Resources.Load<Texture2D>(secilenTeam +"/"+ takimListesi[p1TeamCounter]);

					// Short pause so the team display's pulse starts just after the arrow button's
					// pulse.
					yield return new WaitForSeconds(0.07f);

					StartCoroutine(animateButton(p1Team));

					break;
				case "p1-TBL":

					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));


					checkAvailableTeam();

					// Steps backward, wrapping from 0 to takimSayisi-1.
					do{
						p1TeamCounter-- ;
						fixCounterLengths();
					}while(!isAvailableTeam[p1TeamCounter]);
					p1Team.GetComponent<Renderer>().material.mainTexture = Resources.Load<Texture2D>(secilenTeam +"/"+ takimListesi[p1TeamCounter]);
					

					yield return new WaitForSeconds(0.07f);

					StartCoroutine(animateButton(p1Team));

					break;
				case "Btn-Start":
					
					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					// Saves the team on show, replacing the default stored when the list was
					// built.
					PlayerPrefs.SetString("secilenTeam" , takimListesi[p1TeamCounter].ToString() );
					Debug.Log("country : "+PlayerPrefs.GetString("secilenTeam"));

					SceneManager.LoadScene("Menu-c#");

					yield return new WaitForSeconds(0.5f);

					break;
				case "Btn-Language":
					
					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					// True means the language panel is closed. Each language button flips the
					// "acik" animator bool and this flag, so choosing a language also closes the
					// panel opened by Btn-Language.
					if( !languageBtnTiklandiMi){

						_languageAnim.SetBool("acik" , false);
						languageBtnTiklandiMi = true;

					}
					else{

						_languageAnim.SetBool("acik" , true);
						languageBtnTiklandiMi = false;

					}
					yield return new WaitForSeconds(0.5f);


					break;
				case "Btn-En":

					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					if( !languageBtnTiklandiMi){

						_languageAnim.SetBool("acik" , false);
						languageBtnTiklandiMi = true;

					}
					else{

						_languageAnim.SetBool("acik" , true);
						languageBtnTiklandiMi = false;

					}
					SecilenDil("en");

					yield return new WaitForSeconds(0.5f);
					

					break;

				case "Btn-Sp":

					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					if( !languageBtnTiklandiMi){

						_languageAnim.SetBool("acik" , false);
						languageBtnTiklandiMi = true;

					}
					else{

						_languageAnim.SetBool("acik" , true);
						languageBtnTiklandiMi = false;

					}
					SecilenDil("sp");
					yield return new WaitForSeconds(0.5f);
					

					break;
				case "Btn-De":

					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					if( !languageBtnTiklandiMi){

						_languageAnim.SetBool("acik" , false);
						languageBtnTiklandiMi = true;

					}
					else{

						_languageAnim.SetBool("acik" , true);
						languageBtnTiklandiMi = false;

					}
					SecilenDil("de");
					yield return new WaitForSeconds(0.5f);
					

					break;

				case "Btn-Pt":

					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					if( !languageBtnTiklandiMi){

						_languageAnim.SetBool("acik" , false);
						languageBtnTiklandiMi = true;

					}
					else{

						_languageAnim.SetBool("acik" , true);
						languageBtnTiklandiMi = false;

					}
					SecilenDil("pt");

					yield return new WaitForSeconds(0.5f);
					
					break;
				case "Btn-Tr":

					playSfx(tapSfx);

					StartCoroutine(animateButton(objectHit));

					if( !languageBtnTiklandiMi){

						_languageAnim.SetBool("acik" , false);
						languageBtnTiklandiMi = true;

					}
					else{

						_languageAnim.SetBool("acik" , true);
						languageBtnTiklandiMi = false;

					}
					SecilenDil("tr");
					
					yield return new WaitForSeconds(0.5f);

					break;
			}
        }
	}

	public void CanvasBtn()
    {
        // Dispatches on the name of the UI object currently selected in the EventSystem. It
        // repeats the arrow and start actions but plays no scale animation and does not touch
        // canTap.
        switch (EventSystem.current.currentSelectedGameObject.name)
        {

			case "ileriBtn":
					playSfx(tapSfx);
					checkAvailableTeam();
					do{
						p1TeamCounter++ ;
						fixCounterLengths();
					}while(!isAvailableTeam[p1TeamCounter]);
					p1Team.GetComponent<Renderer>().material.mainTexture = Resources.Load<Texture2D>(secilenTeam+"/"+ takimListesi[p1TeamCounter]);
				
				break;
			case "geriBtn":
					playSfx(tapSfx);
					checkAvailableTeam();
					do{
						p1TeamCounter-- ;
						fixCounterLengths();
					}while(!isAvailableTeam[p1TeamCounter]);
					p1Team.GetComponent<Renderer>().material.mainTexture = Resources.Load<Texture2D>(secilenTeam+"/"+  takimListesi[p1TeamCounter]);
			
				break;
			
			case "startBtn":
					playSfx(tapSfx);
					PlayerPrefs.SetString("secilenTeam" , takimListesi[p1TeamCounter].ToString() );
					Debug.Log("country : "+PlayerPrefs.GetString("secilenTeam"));
				    SceneManager.LoadScene("Menu-c#");
					
				break;
		}
	}

	public void SecilenDil(string lang)
    {


		// Persists the language code before handing it to DataManager.
		PlayerPrefs.SetString("secilenDil" , lang);
		Debug.Log("secilen dillll " + PlayerPrefs.GetString("secilenDil"));
		DataManager.Instance.Language(lang);
    }

	void fixCounterLengths()
    {
        // Wraps the counter: past the last index it becomes 0, and below 0 it becomes the last
        // index.
        if( p1TeamCounter > takimSayisi -1 ){
			p1TeamCounter = 0;
		}

		if( p1TeamCounter < 0){
			p1TeamCounter = takimSayisi -1;
		}
	}

	/// <summary>
	/// Pulses the object to 110% of its x and y scale and back, keeping z. Because t advances by
	/// deltaTime times 11, each half lasts about 0.09 seconds.
	/// </summary>
	IEnumerator animateButton(GameObject _btn)
    {
		canTap = false;
		Vector3 startingScale = _btn.transform.localScale;
		Vector3 destinationScale = startingScale * 1.1f;
		float t = 0;
		while(t <= 1f)
        {
			t += Time.deltaTime * buttonAnimationSpeed;
			_btn.transform.localScale = new Vector3( Mathf.SmoothStep( startingScale.x , destinationScale.x , t), Mathf.SmoothStep( startingScale.y , destinationScale.y , t) , _btn.transform.localScale.z);
			yield return null;
		}

		float animTimer = 0;

		// SmoothStep clamps t above 1, so the grow loop ends exactly at the destination scale and
		// the shrink phase runs.
		if(_btn.transform.localScale.x >= destinationScale.x){

			while(animTimer <= 1f){
				animTimer += Time.deltaTime * buttonAnimationSpeed;
				_btn.transform.localScale = new Vector3( Mathf.SmoothStep( destinationScale.x ,startingScale.x, animTimer), Mathf.SmoothStep( destinationScale.y ,startingScale.y, animTimer) , _btn.transform.localScale.z);
				yield return null;
			}
		}

		// Taps are re-enabled only once the shrink loop has reached 1.
		if(animTimer >= 1){
			canTap = true;
		}
	}

	void playSfx(AudioClip _clip)
	{
		// Assigns the clip every time, but Play is called only when the AudioSource is idle.
		GetComponent<AudioSource>().clip = _clip;
		if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
		}
	}
}
