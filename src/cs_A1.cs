/*
 * Unity components for a level-based counting game, which coordinate only through static int
 * fields on CS_GlobalMatchGame and globalCS that each component polls in Update. When gPlateState
 * is 2, the saucer flies to its destination. Its trigger sets the three answer states to 10, so
 * the answer sprites glide into their slots. Returning home resets every shared state for the next
 * round. The settings bar, music icon, quit panel and music player follow globalCS flags that
 * UiControllerCS buttons toggle, and globalCS seeds those flags from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

//----
//State
//0 = Idle
//10 = Active
public class cs_A1 : MonoBehaviour {

	public Sprite[]spriteImage;
	public Transform slot;
	public float ChaseSpeed = 120F;
	public float Range = 50F;

	private float CurrentSpeed;
	private SpriteRenderer sr;
	/// <summary>
	/// Set to 1 once the arrival sound has played for this activation, and cleared while out of
	/// Range or idle.
	/// </summary>
	private int pCondition; 
	private AudioSource audio1;

	void Start(){
		//Grab the main SpriteRenderer
		sr = GetComponent <SpriteRenderer>();
		// Needs at least one AudioSource on this GameObject; with none, indexing the empty array
		// throws in Start.
		AudioSource[] sounds = GetComponents<AudioSource>();
		audio1 = sounds[0];
		pCondition = 0;
	}
	
	void Update () {

		// The sprite is indexed directly by the level number, so spriteImage needs at least
		// gNumber + 1 entries; level 5 shows spriteImage[5].
		sr.sprite = spriteImage[CS_GlobalMatchGame.gNumber];

		if(CS_GlobalMatchGame.gA1State == 10){
			// Movement only happens within Range of the slot. The step is ChaseSpeed times frame
			// time, for example 120 × 0.016 ≈ 1.92 units per frame, and MoveTowards never
			// overshoots the slot.
			if(Vector3.Distance(transform.position , slot.position) <= Range){
				CurrentSpeed = ChaseSpeed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, slot.position,CurrentSpeed);

				// pCondition makes the sound play once per entry into range rather than every
				// frame.
				if(pCondition == 0){
					audio1.Play();
					pCondition = 1;
				}
			}else{
				//Reset Condition Play SFX Once only
				pCondition=0;
			}
		}

		if(CS_GlobalMatchGame.gA1State == 0){
			pCondition = 0;
		}

		// While the saucer is idle or this answer is idle, the object is snapped back to its
		// waiting position every frame.
		if(CS_GlobalMatchGame.gSaucerState == 0 || CS_GlobalMatchGame.gA1State == 0){
			gameObject.transform.position = new Vector3(-15.79F,1.96F, 0);
		}


	}

}
//----
//State
//0 = Idle
//10 = Active
public class cs_A2 : MonoBehaviour {

	public Sprite[]spriteImage;
	public Transform slot;
	public float ChaseSpeed = 120F;
	public float Range = 50F;
	
	private float CurrentSpeed;
	private SpriteRenderer sr;
	private int altValue;

	void Start(){
		//Grab the main SpriteRenderer
		sr = GetComponent <SpriteRenderer>();
	}
	
	void Update () {

	
		// State 1 is a one-shot request: moving straight to 2 stops a new random answer being
		// picked every frame.
		if(CS_GlobalMatchGame.gA2State == 1){
			assignWrongAnswer();
			CS_GlobalMatchGame.gA2State = 2;
		}

		if(CS_GlobalMatchGame.gA2State == 10){
			if(Vector3.Distance(transform.position , slot.position) <= Range){
				CurrentSpeed = ChaseSpeed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, slot.position,CurrentSpeed);
			}
		}

		// Saucer states 2 and anything above 4 park this answer at its waiting position.
		if(CS_GlobalMatchGame.gSaucerState > 4 || CS_GlobalMatchGame.gSaucerState == 2){
			gameObject.transform.position = new Vector3(-15.79F,2.96F, 0);
		}
	}

	//----
	//Assign a set of wrong answers based on the current level being played
	private void assignWrongAnswer(){
		gameObject.transform.position = new Vector3(-15.79F,2.96F, 0);
		// Random.Range with ints excludes the upper bound, so level 1 yields 2, 3 or 4. For levels
		// 1–10 the range never contains gNumber itself. For any other gNumber, altValue keeps its
		// previous value, which is 0 before the first pick.
		switch(CS_GlobalMatchGame.gNumber){
		case 1:
			altValue = Random.Range(2, 5);
			break;
		case 2:
			altValue = Random.Range(3, 6);
			break;
		case 3:
			altValue = Random.Range(1 , 3);
			break;
		case 4:
			altValue = Random.Range(1 , 4);
			break;
		case 5:
			altValue = Random.Range(1 , 5);
			break;
		case 6:
			altValue = Random.Range(1 , 6);
			break;
		case 7:
			altValue = Random.Range(1 , 7);
			break;
		case 8:
			altValue = Random.Range(1 , 8);
			break;
		case 9:
			altValue = Random.Range(1 , 6);
			break;
		case 10:
			altValue = Random.Range(1 , 6);
			break;
		}
		//Change the SpriteRenderer image
		sr.sprite = spriteImage[altValue];
	}
	
}
//----
//State
//0 = Idle
//10 = Active
public class cs_A3 : MonoBehaviour {
	
	public Sprite[]spriteImage;
	public Transform slot;
	public float ChaseSpeed = 120F;
	public float Range = 50F;
	
	private float CurrentSpeed;
	private SpriteRenderer sr;
	private int altValue;
	
	void Start(){
		//Grab the main SpriteRenderer
		sr = GetComponent <SpriteRenderer>();
	}
	
	void Update () {
		
		
		// State 1 picks the wrong answer once, then moves to 2, as in cs_A2.
		if(CS_GlobalMatchGame.gA3State == 1){
			// Picks the sprite and parks the object before the state moves on to 2.
			assignWrongAnswer();
			CS_GlobalMatchGame.gA3State = 2;
		}
		
		if(CS_GlobalMatchGame.gA3State == 10){
			if(Vector3.Distance(transform.position , slot.position) <= Range){
				CurrentSpeed = ChaseSpeed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, slot.position,CurrentSpeed);
			}
		}
		
		if(CS_GlobalMatchGame.gSaucerState > 4 || CS_GlobalMatchGame.gSaucerState == 2){
			gameObject.transform.position = new Vector3(-15.79F,3.96F, 0);
		}
	}
	
	//Assign a set of wrong answers based on the current level being played
	private void assignWrongAnswer(){
		gameObject.transform.position = new Vector3(-15.79F,3.96F, 0);
		// For each level these ranges never overlap cs_A2's ranges or contain gNumber. Level 3,
		// for example, gives A2 1–2 and A3 4–10, so the three shown numbers always differ.
		switch(CS_GlobalMatchGame.gNumber){
		case 1:
			altValue = Random.Range(6, 11);
			break;
		case 2:
			altValue = Random.Range(6, 11);
			break;
		case 3:
			altValue = Random.Range(4 , 11);
			break;
		case 4:
			altValue = Random.Range(5 , 11);
			break;
		case 5:
			altValue = Random.Range(6 , 11);
			break;
		case 6:
			altValue = Random.Range(7 , 11);
			break;
		case 7:
			altValue = Random.Range(8 , 11);
			break;
		case 8:
			altValue = Random.Range(9 , 11);
			break;
		case 9:
			altValue = Random.Range(6 , 9);
			break;
		case 10:
			altValue = Random.Range(6 , 9);
			break;
		}
		// Indices reach 10, so spriteImage needs at least 11 entries.
		sr.sprite = spriteImage[altValue];
	}
	

	
}

public class cs_s1_L1 : MonoBehaviour {

	private SpriteRenderer sr;
	private AudioSource audio1;
	
	//0 = Idle
	//1 = counting
	private int pCondition;

	void Start () {
		sr = GetComponent <SpriteRenderer>();
		// The number stays hidden until count runs.
		sr.enabled = false;
		AudioSource[] sounds = GetComponents<AudioSource>();
		audio1 = sounds[0];
		pCondition = 0;
	}

	void Update () {
		//Start Counting
		if(CS_GlobalMatchGame.gNumber == 1 && CS_GlobalMatchGame.gCountNumber == 1 && pCondition == 0){

			Invoke("count", 1F);
			pCondition = 1;
		}

		//When for select next level, remove number from screen
		if(CS_GlobalMatchGame.gCountNumber == 0){
			// A zero count cancels any pending count, hides the number and rearms the trigger.
			CancelInvoke("count");
			sr.enabled = false;
			pCondition = 0;
		}
	}

	/// <summary>
	/// Shows the number with its sound. On level 1 it sets gCountNumber to 100, so neither branch
	/// of Update fires again, and sends the saucer home. Otherwise it hands on by setting
	/// gCountNumber to 2.
	/// </summary>
	void count(){


		audio1.Play();
		sr.enabled = true;

		//Level one has 1 aliens: (Activate)
		if(CS_GlobalMatchGame.gNumber == 1){
			pCondition = 0;
			CS_GlobalMatchGame.gCountNumber = 100;
			//Level one move the alien attack from the left, others from the right
			CS_GlobalMatchGame.gSaucerState = 10;
		}
		else{
			CS_GlobalMatchGame.gCountNumber = 2;
		}

	}
}

public class cs_saucer : MonoBehaviour {

	public float ChaseSpeed = 60F;
	public float Range = 100F;
	public Transform saucerDestination;
	public Transform saucerHome;

	private float CurrentSpeed;
	private AudioSource audio1;
	private AudioSource audio2;
	private AudioSource audio3;
	private int pCondition;


	void Start () {
		pCondition = 0;
		// Needs three AudioSources on this GameObject.
		AudioSource[] sounds = GetComponents<AudioSource>();
		audio1 = sounds[0];
		audio2 = sounds[1];
		audio3 = sounds[2];
	}

	void Update () {


		// Outbound phase: gSaucerState 0 moves the saucer toward its destination. pCondition makes
		// the departure sound play once and flips to 1, so the return phase plays its own sound
		// once and flips it back.
		if(CS_GlobalMatchGame.gPlateState == 2 && CS_GlobalMatchGame.gSaucerState == 0){
			// Beyond Range of the target the saucer does not move at all.
			if(Vector3.Distance(transform.position , saucerDestination.position) <= Range){
				CurrentSpeed = ChaseSpeed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, saucerDestination.position,CurrentSpeed);
			}

			if(pCondition == 0){
				audio1.Play();
				pCondition = 1;
			}

		}

		if(CS_GlobalMatchGame.gPlateState == 2 && CS_GlobalMatchGame.gSaucerState == 10){
			if(Vector3.Distance(transform.position , saucerHome.position) <= Range){
				CurrentSpeed = ChaseSpeed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, saucerHome.position,CurrentSpeed);
			}

			if(pCondition == 1){
				audio2.Play();
				pCondition = 0;
			}
		}

	}

	void OnTriggerEnter2D(Collider2D col){
		// Collisions are matched by the other GameObject's name, so the marker objects must keep
		// these exact names.
		string triggerObject = col.name;

		if(triggerObject == "SaucerDestination"){
			// Releases all three answers to glide to their slots. Saucer state 1 ends the outbound
			// branch, which requires 0.
			CS_GlobalMatchGame.gA1State = 10;
			CS_GlobalMatchGame.gA2State = 10;
			CS_GlobalMatchGame.gA3State = 10;
			CS_GlobalMatchGame.gSaucerState = 1;
		}

		if(triggerObject == "SaucerHome"){
			// Arriving home resets every shared state. gPlateState 1 stops both movement branches
			// until it becomes 2 again.
			CS_GlobalMatchGame.gGameState = 1;
			CS_GlobalMatchGame.gPlateState = 1;
			CS_GlobalMatchGame.gSaucerState = 0;
			CS_GlobalMatchGame.gCountNumber = 0;
			CS_GlobalMatchGame.gA1State = 0;
			CS_GlobalMatchGame.gA2State = 0;
			CS_GlobalMatchGame.gA3State = 0;
		}
	}
}

public class cs_say5 : MonoBehaviour {

	public Transform HowmanyLocation;

	private AudioSource audio1;
	private AudioSource audio2;

	void Start () {
		// Needs two AudioSources on this GameObject.
		AudioSource[] sounds = GetComponents<AudioSource>();
		audio1 = sounds[0];
		audio2 = sounds[1];

	}
	

	void Update () {
		// Fires once on level 5 after counting is cleared. gSaucerState is set to 3 and then to 6
		// within this block, so the state left when Update returns is 6.
		if(CS_GlobalMatchGame.gSaucerState == 5 && CS_GlobalMatchGame.gNumber == 5 && CS_GlobalMatchGame.gCountNumber == 0){
			audio2.Play();
			transform.position = HowmanyLocation.transform.position;
			CS_GlobalMatchGame.gSaucerState = 3;
			audio1.Play();
			CS_GlobalMatchGame.gSaucerState = 6;
		}

		// IsInvoking keeps a single pending StartCounting while the state stays 6. StartCounting
		// then sets 7, which ends the wait.
		if(CS_GlobalMatchGame.gSaucerState == 6 && !IsInvoking("StartCounting")){
			Invoke("StartCounting", 1F);
		}

		if(CS_GlobalMatchGame.gPlateState == 1){
			// Parks the object at a fixed position while the plate state is 1.
			gameObject.transform.position = new Vector3(26.34F,-1.48F, 0);
		}
	}

	void StartCounting(){
		CS_GlobalMatchGame.gCountNumber = 1;
		CS_GlobalMatchGame.gSaucerState = 7;
	}
}

public class BGMScript : MonoBehaviour {

	public static BGMScript Instance
	{
		get{
			// Looks up the instance lazily on first access and caches it in the static field.
			if (instance == null)
			{
				instance = (BGMScript) FindObjectOfType(typeof(BGMScript));
			}
			return instance;
		}
	}
	
	void Awake() 
	{
		// Whichever instance the lookup returns survives scene loads. Any other copy destroys its
		// whole GameObject, so one music object persists.
		if (Instance != this) 
		{
			Destroy(gameObject);
		} else {

			DontDestroyOnLoad(gameObject);
		}
	}
	
	static BGMScript instance = null;
}

public class CS_settingBarController : MonoBehaviour {
	private Animator anim;
	private int pCondition;

	void Awake () {
		anim = GetComponent<Animator>();
	}
	
	void Start () {
		pCondition = 0;
	}

	void Update () {
		// pCondition records the last trigger sent, so each change in gShowBar fires one animation
		// trigger instead of one per frame.
		if(globalCS.gShowBar == 0 && pCondition == 1){
			anim.SetTrigger("trigger_hide");
			pCondition = 0;
		}

		if(globalCS.gShowBar == 1 && pCondition == 0){
			anim.SetTrigger("trigger_show");
			pCondition = 1;
		}
	}
}

public class CS_settingMusicState : MonoBehaviour {

	private int pCondition;
	private Image myImageComponent;
	public Sprite musicOn;
	public Sprite musicOff;
	
	// Use this for initialization
	void Start () {
		pCondition = 0;
		myImageComponent = GetComponent<Image>();
	}

	void Update () {
		// pCondition 1 means the off sprite is showing. If music starts off, the first Update
		// swaps in musicOff. If it starts on, the sprite already in the Image is left as it is.
		if(globalCS.gMusicState == 1 && pCondition == 1){
			myImageComponent.sprite = musicOn;
			pCondition = 0;
		}
		if(globalCS.gMusicState == 0 && pCondition == 0){
			myImageComponent.sprite = musicOff;
			pCondition = 1;
		}
	}
}

public class CS_showHideQuitPanel : MonoBehaviour {
	
	private Animator anim;
	private int pCondition;

	void Start () {
		anim = GetComponent<Animator>();
		pCondition = 0;
	}
	
	void Update () {
		if(globalCS.gQuit == 1 && pCondition == 0){
			anim.SetTrigger("trigger_show");
			pCondition = 1;
		}
		if(globalCS.gQuit == 0 && pCondition == 1){
			anim.SetTrigger("trigger_hide");
			pCondition = 0;
		}
	}
}

//--
// Handles music
public class MusicController : MonoBehaviour
{
	private AudioSource BGmusic;
	private int pCondition;

	void Awake ()
	{
		BGmusic = GetComponent<AudioSource>();
	}

	void Update (){
		//Play BGmusic
		if(globalCS.gMusicState == 1 && pCondition == 0){
			BGmusic.Play();
			pCondition = 1;
		}
		if(globalCS.gMusicState == 0 && pCondition == 1){
			BGmusic.Stop();
			pCondition = 0;
		}
	}
}

public class UiControllerCS : MonoBehaviour {

	private AudioSource audio1;
	private AudioSource audio2;
	private AudioSource audio3;
	private AudioSource audio4;

	void Start () 
	{

		// Needs four AudioSources in a fixed order: click, toggle and the two answer sounds.
		AudioSource[] sounds = GetComponents<AudioSource>();
		audio1 = sounds[0];
		audio2 = sounds[1];
		audio3 = sounds[2];
		audio4 = sounds[3];
	}


	//----
	//HelpPanelScript
	public void ClogButton(){

		// Toggles between 0 and 1 only; any other value is left unchanged, but the click still
		// plays.
		if(globalCS.gShowBar == 0){
			globalCS.gShowBar = 1;
		}
		else if(globalCS.gShowBar == 1){
			globalCS.gShowBar = 0;
		}
		audio1.Play();
	}

	//----
	//HelpPanelScript
	public void MusicButton(){
		if(globalCS.gMusicState == 1){
			globalCS.gMusicState = 0;
			// Saves the new value under the same key that globalCS.Awake reads on later launches.
			PlayerPrefs.SetInt("MusicStateICC2", globalCS.gMusicState);
		}
		else if(globalCS.gMusicState == 0){
			globalCS.gMusicState = 1;
			PlayerPrefs.SetInt("MusicStateICC2", globalCS.gMusicState);
		}
		audio2.Play();
	}

	public void ActivateQuitPanel(){
		globalCS.gQuit = 1;
		audio1.Play();
	}

	public void NoQuitApp(){
		globalCS.gQuit = 0;
		audio1.Play();
		audio2.Play();
	}

	public void YesQuitApp(){
		audio2.Play();
		Application.Quit();
	}

	public void MoreApps(){
		audio2.Play();
		Application.OpenURL("http://www.moreapps.example/");
	}
	
	public void BackToMenu(){
		audio2.Play();
		// The scene name is passed between the two fade calls of the Fader chain.
		Fader.Instance.FadeIn(1F).LoadLevel("Menu").FadeOut(0.5F);
	}

	public void BackToTitle(){
		audio2.Play();
		Fader.Instance.FadeIn(1F).LoadLevel("TitlePage").FadeOut(0.5F);
	}

	public void NextSecretObject(){
		audio2.Play();
		// Cycles the image id through 1–5: 3 becomes 4, and 5 wraps to 1. The dot count is then
		// cleared, and every object tagged "Rubbish" is destroyed.
		if(CS_GlobalDorGame.gDotImageId<5){
			CS_GlobalDorGame.gDotImageId ++ ;
		} else {
			CS_GlobalDorGame.gDotImageId = 1 ;
		}
		CS_GlobalDorGame.gDotNumberCount = 0 ;
		GameObject[] trashes = GameObject.FindGameObjectsWithTag("Rubbish");
		for(var i = 0; i < trashes.Length ; i ++)
		{
			Destroy(trashes[i]);
		}
	}


	//For A1
	public void ClickGA1(){
		audio3.Play();
	}

	//For A2
	public void ClickGA2(){
		audio4.Play();
	}
}

public class globalCS : MonoBehaviour {

	public static int gFirstTimePlay;
	public static int gShowBar;
	public static int gMusicState;

	public static int gQuit;
	public static int startTimer;
	public static int gMemoryBestTime;


	void Awake(){
		//0 = first time playing game
		//1 = replaying game
		gFirstTimePlay = PlayerPrefs.GetInt("ICC2_FirstTimePlay");

		if(gFirstTimePlay < 1){
			setupnewGame();
		}else{
			gMemoryBestTime = PlayerPrefs.GetInt("MemoryBestTimeICC2");
			gMusicState = PlayerPrefs.GetInt("MusicStateICC2");
		}
	}


	// Use this for initialization
	void Start () {
		// These UI flags are not saved and start cleared each time this component starts.
		gShowBar = 0;
		gQuit = 0;
		startTimer = 0;
	}

	//This will only run once
	//The user is playing the app for the first time
	//Setup all the defaults
	private void setupnewGame(){
		// Writing the flag first makes every later launch load the saved values instead of the
		// defaults.
		PlayerPrefs.SetInt("ICC2_FirstTimePlay", 1);
		
		gMemoryBestTime = 500;
		PlayerPrefs.SetInt("MemoryBestTimeICC2", gMemoryBestTime);
		
		gMusicState = 1;   
		PlayerPrefs.SetInt("MusicStateICC2", gMusicState);	
	}
}
