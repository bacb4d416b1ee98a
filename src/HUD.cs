/*
 * Runs the heads-up display and the clocks of a ball-shooting round. Update applies the pitch
 * stored in PlayerPrefs and, in arcade or turnuva mode, moves the player to fixed spots at certain
 * Score.topsayisi counts. It runs a pre-round countdown, then the round and bonus clocks until
 * gameOver, and prepares strings from Shoot and Score. OnGUI draws from those strings and flags,
 * advances its own timers only on Repaint, and after game over shows a score summary. From there a
 * button either starts the next level in place or saves the total and reloads scene 0. Nothing
 * round-related runs in either method until GameStarted is true.
 */
using UnityEngine;

public class HUD : MonoBehaviour {
	
	public GameObject player;
	/// <summary>
	/// Replaced every Update by the Shoot component on the main camera, so any value set in the
	/// inspector is overwritten on the first frame.
	/// </summary>
	public Shoot lanzaBolaScript;
	public CharacterMotor playerMotor;
	public GameObject scoreboard;
	public Score scoreScript;
	public MouseLook playerLookX;
	private Options opcionesScript;
	
	/// <summary>
	/// Set false after a level 1 or 2 round scoring above 20 and set back to true by every Next
	/// button.
	/// </summary>
	public bool art=true;
	
	public Rect BarpowerOff;
	/// <summary>
	/// Rebuilt on every OnGUI call from the current screen size, so it always hugs the bottom-right
	/// corner.
	/// </summary>
	public Rect BarpowerOff2;
	public Texture2D BarOff2;
	public Texture2D BarOn2;
	public Texture2D puntuacionMenu;
	public Texture2D Mira;
	public Texture2D spec;
	public Texture2D tantos;
	public Texture2D x2;
	public Texture2D x3;
	public Texture2D unlocked;
	public Texture2D botonVolveraIntentar;
	public Texture2D escudo;
	public Texture2D tablero;
	public Texture2D tablero2;
	public GUISkin puntajeGUI;
	public GUISkin fontLed;
	public GUISkin BigLed;
	public GUISkin normalButton;
	public GUISkin verde;
	public GUISkin rojo;
	/// <summary>
	/// Scratch values for teleporting the player: basla is the local position and basla2 the up
	/// axis used for the yaw rotation. Both are rewritten before each use.
	/// </summary>
	public Vector3 basla;
	public Vector3 basla2;
	/// <summary>
	/// These static mode flags keep their values across Application.LoadLevel until Start clears
	/// them, so each game in scene 0 takes only the mode the menu sets.
	/// </summary>
	public static bool arcade=false;
	public static bool timeattack=false;
	public static bool turnuva=false;
	public static int sahalar;
	
	
	public AdmobVNTIS_Interstitial AI;
	
	
	/// <summary>
	/// Gate for all round logic in Update and all drawing in OnGUI; only the Next buttons in this
	/// class set it.
	/// </summary>
	public bool GameStarted = false;

	/// <summary>
	/// tripleFeed and dobleFeed each show a big digit for about 3 seconds. They share timerFeed, so
	/// with both on it advances twice per frame.
	/// </summary>
	public bool tripleFeed = false;
	public bool dobleFeed = false;
	/// <summary>
	/// True only while the pre-round countdown runs; it hides the pick-up prompt and stops its
	/// timer.
	/// </summary>
	public bool showTimerToStart = false;
	public bool gameOver=false;
	/// <summary>
	/// Set to 1 in Start and raised by each Next button; it picks the countdown target text and the
	/// score threshold for Next.
	/// </summary>
	public int level;
	public bool sonmenu=true;
	public GameObject saha1;
	public GameObject saha2;
	public GameObject saha3;
	public static bool sahasec1=false;
	public static bool sahasec2=false;
	public static bool sahasec3=false;
	public static bool butonok=false;
	/// <summary>
	/// Read from PlayerPrefs each frame: 1, 2 or 3 shows that pitch object and hides the other two,
	/// and any other value leaves all three as they are.
	/// </summary>
	public static int sahasecimi;
	
	
	/// <summary>
	/// The countdown runs while this is above 1, so starting at 6 the floored display steps 5, 4,
	/// 3, 2, 1 (shown as "05" to "01") over about 5 seconds. Next buttons reset it to 5, which
	/// shows 4 to 1.
	/// </summary>
	private float fiveSecLeft = 5+1.0f;
	private float timerFeed = 0;
	/// <summary>
	/// Divides power in the power bar; set to 1 in setup, so the bar is full when power is 1.
	/// </summary>
	private int maxTime;
	private float initialHeight;
	private float power;
	private string scoreStr;
	private int setupCount = 0;
	/// <summary>
	/// b makes the countdown sound play once per scene load, since only Start clears it. a limits
	/// the combo sound to once per combo stage.
	/// </summary>
	public int a=0,b=0;
	private int last10secCount=0;
	/// <summary>
	/// Counts how often the round clock ran out; Start clears it and nothing else resets it.
	/// </summary>
	private int timeUpCount=0;
	public int pasodex2ax3=0;
	/// <summary>
	/// Seconds since game over, advanced on Repaint; the summary appears once it passes 4. Next
	/// buttons do not clear it, so after a later game over in the same scene the summary appears at
	/// once.
	/// </summary>
	public float waitToShow=0;
	public float timerCombo = 0;
	private float xShake, yShake;
	/// <summary>
	/// Seconds spent without a ball in hand outside the countdown; it is zeroed on every GUI call
	/// while a ball is held.
	/// </summary>
	public float timerAgarraPelota = 0;
	private int fiveSecLeftInt;
	private string fiveSecLeftStrg;
	private int disHoop;
	private string disHoopStrg, x2Counter, x3Counter, finalScore;
	
	/// <summary>
	/// Round clock in seconds, set to 30 at setup and by each Next. It counts down only outside
	/// arcade mode.
	/// </summary>
	public float timerGame;
	private string timerStrg;
	private int timerInt;
	/// <summary>
	/// Bonus clock in seconds, set to 30 like timerGame. Its floored value at game over becomes the
	/// bonus points.
	/// </summary>
	public float timerParaBonificacion;
	private int timerParaBonificacionInt;
	private string timerParaBonificacionStrg;
	
	void Start(){
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so until a pitch is stored none of the
		// branches runs and the pitch objects keep their scene state.
		sahasecimi = PlayerPrefs.GetInt("sahasecimi");
		if(sahasecimi==1){
			saha1.SetActive(true);
			saha2.SetActive(false);
			saha3.SetActive(false);
		}else if(sahasecimi==2){
			saha1.SetActive(false);
			saha2.SetActive(true);
			saha3.SetActive(false);
		}else if (sahasecimi==3){
			saha1.SetActive(false);
			saha2.SetActive(false);
			saha3.SetActive(true);
		}
		
		
		
		
		// Start re-runs on every Application.LoadLevel(0), so each reload begins again at level 1
		// with fresh counters.
		level = 1;

		
		setupCount = 0;
		waitToShow = 0;
		a=0;
		b=0;
		last10secCount=0;
		arcade=false;
		timeattack=false;
		turnuva=false;
		// Physics.gravity is global, so this stronger pull applies to every rigidbody and stays in
		// effect after later scene loads.
		Physics.gravity = new Vector3(0F, -30.0F, 0F);
	}
	
	void Update(){
		
		
		if (Input.GetKeyDown (KeyCode.Escape)){
			// Reloading scene 0 rebuilds this HUD and its Start clears the mode flags; on Android
			// the back button also arrives as Escape.
			Application.LoadLevel(0);
		}
		// Each check runs every frame the count stays at that value, so the player is held at the
		// spot until Score.topsayisi changes. The rotation is a yaw about the up axis, here 180
		// degrees. If arcade and turnuva were both true, the same pose would be applied twice.
		if(Score.topsayisi==3 && arcade==true ){
			basla = new Vector3(49.5f,2.65f,-3.1f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
			player.transform.localPosition = basla;
		}
		if(Score.topsayisi==3 && turnuva==true ){
			basla = new Vector3(49.5f,2.65f,-3.1f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
			player.transform.localPosition = basla;
		}
		
		if(Score.topsayisi==6 && arcade==true ){
			basla = new Vector3(40.7f,2.65f,-5.1f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (146, basla2);
			player.transform.localPosition = basla;
		}
		if(Score.topsayisi==6 && turnuva==true ){
			basla = new Vector3(40.7f,2.65f,-5.1f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (146, basla2);
			player.transform.localPosition = basla;
		}
		if(Score.topsayisi==9 && arcade==true ){
			basla = new Vector3(56.4f,2.65f,2.89f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (197.5f, basla2);
			player.transform.localPosition = basla;
		}
		if(Score.topsayisi==9 && turnuva==true ){
			basla = new Vector3(56.4f,2.65f,2.89f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (197.5f, basla2);
			player.transform.localPosition = basla;
		}
		if(Score.topsayisi==12 && arcade==true ){
			basla = new Vector3(58.1f,2.65f,-5.8f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (215, basla2);
			player.transform.localPosition = basla;
		}
		if(Score.topsayisi==12 && turnuva==true ){
			basla = new Vector3(58.1f,2.65f,-5.8f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (215, basla2);
			player.transform.localPosition = basla;
		}
		
		
		if(Score.topsayisi==15 && arcade==true ){
			basla = new Vector3(36.0f,2.65f,2.45f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (147, basla2);
			player.transform.localPosition = basla;
		}
		if(Score.topsayisi==15 && turnuva==true ){
			basla = new Vector3(36.0f,2.65f,2.45f);
			basla2 = new Vector3(0.0f,1.0f,0.0f);
			player = GameObject.FindWithTag("Player");
			player.transform.localRotation = Quaternion.AngleAxis (147, basla2);
			player.transform.localPosition = basla;
		}
		
		// Looked up again every frame; OnGUI reads both components, so they must be found before
		// any GameStarted frame draws.
		lanzaBolaScript = Camera.mainCamera.GetComponent<Shoot>();
		opcionesScript = Camera.mainCamera.GetComponent<Options>();
		
		if(GameStarted){
			// Found by tag every frame; FindWithTag returns null when no object has the tag, and
			// the GetComponent calls then throw.
			player = GameObject.FindWithTag("Player");
			playerMotor = player.GetComponent<CharacterMotor>();
			playerLookX = player.GetComponent<MouseLook>();
			
			// setupCount limits this setup to the first frame after GameStarted becomes true.
			// scoreScript stays unset until then.
			if(setupCount < 1){
				timerParaBonificacion = 30;
				timerGame = 30;
				maxTime = 1;
				scoreScript = scoreboard.GetComponent<Score>();
				setupCount++;
			}
			
			if(fiveSecLeft > 1){
				showTimerToStart = true;
				// Movement stays off during the countdown; mouse look is switched on only when the
				// countdown ends.
				playerMotor.enabled = false;
				fiveSecLeft -= Time.deltaTime;
				fiveSecLeftInt = Mathf.FloorToInt(fiveSecLeft);
				fiveSecLeftStrg = fiveSecLeftInt.ToString();
			}else{
				
				showTimerToStart = false;
				playerMotor.enabled = true;
				playerLookX.enabled = true;
			
				if(!gameOver)
				{
					// The bonus clock runs in every mode, arcade included, and stops at 0. After
					// the round its floored value is added to the final score.
					timerParaBonificacion = Mathf.Max(timerParaBonificacion-Time.deltaTime, 0);
					
					// With arcade true the first branch does nothing, so the clock never falls in
					// arcade mode even with turnuva set. It counts down whenever arcade is false.
					if(timerGame>1){
						if(arcade==true){
						}else if(arcade==false || turnuva==true){
							// Example: at 60 fps each frame takes about 0.0167 s off, so 30
							// seconds pass in about 1800 frames.
							timerGame -=Time.deltaTime;	
						}
					} else {
						// timeUpCount is never reset here, so the clock is forced to 0 only the
						// first time it runs out.
						if(timeUpCount==0){
							// Once the clock drops to 1 or below, for example 0.98, it is forced
							// to 0, so the next check ends the round. The displayed 00:01 becomes
							// 00:00 at that moment.
							timerGame=0;
							timeUpCount++;
						}
						if (timerGame < 1)
						{
							gameOver=true;
						}
					}
				}else{
					// Runs every frame after game over: the music stops, movement and look stay
					// off, and any ball in hand is dropped.
					lanzaBolaScript.StopSound (Shoot.ID_BackgroundMusic);
					playerMotor.enabled = false;
					playerLookX.enabled = false;
					lanzaBolaScript.inHand = false;
				}
			}
				
			// Floored for display: 9.7 seconds shows as 9.
			timerInt = Mathf.FloorToInt(timerGame);
			timerStrg = timerInt.ToString();
			
			
			
			power = lanzaBolaScript.power;
			// Safe to read here on a GameStarted frame because the setup block above assigns
			// scoreScript first.
			scoreStr = scoreScript.score.ToString();
			
			// Whichever flag is on, the display is cleared once timerFeed passes 3 seconds, and
			// timerFeed restarts from 0.
			if(tripleFeed){
				timerFeed += Time.deltaTime;
				if(timerFeed > 3){
					tripleFeed = false;
					timerFeed = 0;
				}
			}
			if(dobleFeed){
				timerFeed += Time.deltaTime;
				if(timerFeed > 3){
					dobleFeed = false;
					timerFeed = 0;
				}
			}
			
			// Distance is floored to whole units. If both hoop flags are true the second hoop
			// wins, because it is written last.
			if(lanzaBolaScript.lookingHoop1){
				disHoop = Mathf.FloorToInt(lanzaBolaScript.distanceHoop1);
				disHoopStrg = disHoop.ToString();
			}
			if(lanzaBolaScript.lookingHoop2){
				disHoop = Mathf.FloorToInt(lanzaBolaScript.distanceHoop2);
				disHoopStrg = disHoop.ToString();
			}
			// last10secCount makes the last-10-seconds sound play once, the first frame the bonus
			// clock is at 11 seconds or less.
			if(timerParaBonificacion <=11 && last10secCount ==0){
				lanzaBolaScript.PlaySound (Shoot.ID_Last10sec, 1f);
				
				last10secCount++;
			}
			
			
			
			
		}
		
		
		
		// Repeats the Start selection every frame, so a change to the stored pitch shows on the
		// next frame.
		sahasecimi = PlayerPrefs.GetInt("sahasecimi");
		if(sahasecimi==1){
			saha1.SetActive(true);
			saha2.SetActive(false);
			saha3.SetActive(false);
		}else if(sahasecimi==2){
			saha1.SetActive(false);
			saha2.SetActive(true);
			saha3.SetActive(false);
		}else if (sahasecimi==3){
			saha1.SetActive(false);
			saha2.SetActive(false);
			saha3.SetActive(true);
		}
		
		
		
	}
	
	void OnGUI () {

		if(GameStarted){
	
			// The target shown is 25 points times the level; level 1 uses a different skin and
			// height from the others. Levels above 10 show only the countdown sound and no text.
			if(showTimerToStart){
				
				//Points text
				if(level == 1){
				GUI.Label(new Rect(Screen.width/2-100,400,300,200), "Target: 25 Point", puntajeGUI.label);
				GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 2){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 50 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);

				}
				else if(level == 3){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 75 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 4){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 100 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 5){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 125 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 6){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 150 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 7){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 175 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 8){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 200 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 9){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 225 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				else if(level == 10){
					GUI.Label(new Rect(Screen.width/2-100,100,300,200), "Target: 250 Point", fontLed.label);
					GUI.Label(new Rect(Screen.width/2,200,100,100), "0"+fiveSecLeftStrg, fontLed.label);
				}
				
				

				
				// The countdown sound plays on the first GUI call of the countdown; b stays 1 for
				// the rest of the scene.
				if(b==0){
					lanzaBolaScript.PlaySound (Shoot.ID_Last5secToStart, 1f);
					b = 1;
				}
			}else{
				
			}

			// Arcade swaps the scoreboard background from tablero to tablero2; neither is drawn
			// while the options screen is open.
			if(!opcionesScript.inOpciones && arcade==false)
			{
			GUI.DrawTexture(new Rect(Screen.width/2-175,5,332,75),tablero);
			GUI.DrawTexture(new Rect(5,5,100,100),tantos);
				if(escudo!=null){}
				
			}
			if(!opcionesScript.inOpciones && arcade==true)
			{
			GUI.DrawTexture(new Rect(Screen.width/2-175,5,332,75),tablero2);
			GUI.DrawTexture(new Rect(5,5,100,100),tantos);
				if(escudo!=null){}
			}
			

			
			if(!gameOver){	
				if(!opcionesScript.inOpciones){
					if(!showTimerToStart){
						GUI.Label(new Rect(-210,Screen.height+60,300,100), string.Empty, puntajeGUI.label);
					}
					// The crosshair is always drawn at screen centre; the "Shoot" label is green
					// with a ball in hand and red without.
					if(lanzaBolaScript.inHand){
						GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2,6,6), Mira);
						GUI.Label(new Rect(5,5,100,100), "Shoot", verde.label);
						timerAgarraPelota = 0;					
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2,6,6), Mira);
						GUI.Label(new Rect(5,5,100,100), "Shoot", rojo.label);
						if(!showTimerToStart){
							// The prompt shows while counterAgarralaBola is 3 or less. Its
							// position is re-rolled on each GUI call within a few pixels, which
							// makes it shake.
							if(lanzaBolaScript.counterAgarralaBola <=3){
								xShake = Random.Range(Screen.width/2-300, Screen.width/2-305);
								yShake = Random.Range(Screen.height+30, Screen.height+35);
								GUI.Label(new Rect(xShake,yShake,500,100), "Pick Up a Ball", puntajeGUI.label);
							}
							// OnGUI runs for several events a frame; the timers advance on Repaint only.
							if(Event.current.type == EventType.Repaint){
								timerAgarraPelota += Time.deltaTime;
							}
							// After 5 seconds without a ball the counter is forced to 3, which
							// brings the prompt back.
							if(timerAgarraPelota >= 5){
								lanzaBolaScript.counterAgarralaBola = 3;
							}
						}
					}				
				}				
			}else{
					// After game over only the red label stays, and the crosshair and prompt are
					// no longer drawn.
					GUI.Label(new Rect(5,5,100,100), "Shoot", rojo.label);
			} //end if GameOver

			
			// Combo display has two stages. counterx3 at 2 shows x2 for 2 seconds, then
			// pasodex2ax3 = 1 hands over. counterx3 back at 0 with pasodex2ax3 at 1 shows x3 for 2
			// seconds, then returns to stage 0. a makes the yeah sound play once per stage.
			if(scoreScript.counterx3 == 2){
				// timerCombo is shared by both stages and goes back to 0 whenever a stage ends.
				// Each stage lasts 2 seconds of Repaint time.
				if(timerCombo < 2 && pasodex2ax3 == 0){
					if(a == 0){
						lanzaBolaScript.PlaySound(Shoot.ID_Yeah, 1);
						a++;
					}else{
					}
					if(Event.current.type == EventType.Repaint){
						timerCombo += Time.deltaTime;
					}
						GUI.DrawTexture(new Rect(Screen.width/2-70,125,151,119), x2);
				}else{
					timerCombo = 0;
						pasodex2ax3 = 1;
						a = 0; // resets the voice to play during combos
				}
				
			}
			
			if(scoreScript.counterx3 == 0){
				if(timerCombo < 2 && pasodex2ax3 == 1){
					if(Event.current.type == EventType.Repaint){
						timerCombo += Time.deltaTime;
					}
					GUI.DrawTexture(new Rect(Screen.width/2-70,125,151,119), x3);
					if(a == 0){
						lanzaBolaScript.PlaySound(Shoot.ID_Yeah, 1);
						a++;
					}else{
					}
				}else{
					timerCombo = 0;
					pasodex2ax3 = 0;
					a = 0; // resets the voice to play during combos
				}
			}
			
			
			// Both digits share one spot; if both flags are on, "2" is drawn over "3".
			if(tripleFeed){
				GUI.Label(new Rect(45,45,100,100), "3", BigLed.label);
			}
			if(dobleFeed){
				GUI.Label(new Rect(45,45,100,100), "2", BigLed.label);
			}
			
			
			if(!opcionesScript.inOpciones)
			{
			
			
			
				//Score Total Label
				if(scoreScript.score < 10){
					GUI.Label(new Rect(Screen.width/2-113,30,100,100), "00"+scoreStr,fontLed.label); 
				}else{
					GUI.Label(new Rect(Screen.width/2-113,30,100,100), "0" + scoreStr,fontLed.label); 
				}
				// In arcade the ball count takes the timer's place, because the timer labels below
				// are skipped in arcade.
				if(arcade==true ){
					GUI.Label(new Rect(Screen.width/2+22,-20,100,200), ""+ Score.topsayisi,fontLed.label); 
				}
			//Timer Label
			if(timerGame> 10&&arcade==false){
					
					if (timeUpCount <=0)
					{GUI.Label(new Rect(Screen.width/2+22,-20,100,200), "00:" + timerStrg, fontLed.label);
				}
					else
					{GUI.Label(new Rect(Screen.width/2+22,-20,100,200), "00:" + timerStrg, fontLed.label);
					}
			}
				if(timerGame< 10&&arcade==false){
					
					if (timeUpCount <=0)
					{GUI.Label(new Rect(Screen.width/2+22,-20,100,200), "00:0" + timerStrg, fontLed.label);
					}
					else
					{GUI.Label(new Rect(Screen.width/2+22,-20,100,200), "00:0" + timerStrg, fontLed.label);
					}
			}
			
			
			// Shows the last distance Update computed for whichever hoop is being looked at.
			if(lanzaBolaScript.lookingHoop1){
				GUI.Label(new Rect(Screen.width/2+119,30,100,100), disHoopStrg, fontLed.label);
			}else{
			}
				if(lanzaBolaScript.lookingHoop2){
				GUI.Label(new Rect(Screen.width/2+119,30,100,100), disHoopStrg, fontLed.label);
			}else{
			}
			
			
			//Power Bar Normal
			BarpowerOff2 = new Rect(Screen.width - 60, Screen.height - 185, 15, 183);
			initialHeight = BarpowerOff2.height;
				GUI.DrawTexture(BarpowerOff2,BarOff2);
				GUI.DrawTexture(new Rect(BarpowerOff2.x+17, BarpowerOff2.y, 38, 183),spec);
				GUI.DrawTexture(new Rect(BarpowerOff2.x, BarpowerOff2.y+183, BarpowerOff2.width, -initialHeight*(power/maxTime)),BarOn2);
			}
			
			if(gameOver){
				if(Event.current.type == EventType.Repaint){
					waitToShow+=Time.deltaTime;
				}
				if(waitToShow> 4){
				// The bonus is floored: 12.7 seconds left gives 12 points.
				timerParaBonificacionInt = Mathf.FloorToInt(timerParaBonificacion);
				timerParaBonificacionStrg = timerParaBonificacionInt.ToString();
				x2Counter = scoreScript.x2.ToString();
				x3Counter = scoreScript.x3.ToString();
					
				// Above 5 points the bonus is included. Example: x2 = 2, x3 = 1, bonus 12, score
				// 30 gives 4 + 3 + 12 + 30 = 49. At 5 or less the bonus is left out and shown as
				// "0" at another spot.
				if(scoreScript.score >5){
					finalScore = ((2*scoreScript.x2) + (3*scoreScript.x3) + (timerParaBonificacionInt) + scoreScript.score).ToString();
					if (level ==1 && scoreScript.score > 20 && art == true){
							art = false;
						}
					
					if (level ==2 && scoreScript.score > 20 && art == true ){
							art = false;
						}
					
				}else{
					finalScore = ((2*scoreScript.x2) + (3*scoreScript.x3) + scoreScript.score).ToString();					
				}
					
					// The cursor is released so the player can click the Next or Try Again button.
					Screen.showCursor = true;
				   	Screen.lockCursor = false;
					
				GUI.DrawTexture(new Rect(-340,20,800,600), puntuacionMenu);
				
				GUI.Label(new Rect(0,270,500,100), x2Counter + "       (" +(2*scoreScript.x2)+")", puntajeGUI.label);
				GUI.Label(new Rect(0,320,500,100), x3Counter + "       (" + (3*scoreScript.x3)+")", puntajeGUI.label);
					if(scoreScript.score >5){
						GUI.Label(new Rect(0,382,500,100), timerParaBonificacionStrg, puntajeGUI.label);
					}else{
						GUI.Label(new Rect(350,362,500,100), "0", puntajeGUI.label);
					}
				GUI.Label(new Rect(0,440,500,100), scoreStr, puntajeGUI.label);
				GUI.Label(new Rect(0,500,500,100), finalScore +" Pts", puntajeGUI.label);
					
					
					
					
					// "Next" needs the round score to be strictly above the level's threshold.
					// Levels 1 and 2 also require neither arcade nor timeattack. The button adds
					// the round score to "genelscore", raises the level, and restores the start
					// pose, the 30-second round and bonus clocks and the countdown.
					if (level == 1 && scoreScript.score > 20 &&arcade==false &&timeattack==false){
							if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
								TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
								PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
								level ++;
								art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
									
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
					 		}
					}else if (level == 2 && scoreScript.score > 50 && arcade==false && timeattack==false) {
							if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
								TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
								PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
								level ++;
								art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 3 && scoreScript.score > 75)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 4 && scoreScript.score > 100)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 5 && scoreScript.score > 125)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 6 && scoreScript.score > 150)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 7 && scoreScript.score > 175)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 8 && scoreScript.score > 200)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 9 && scoreScript.score > 225)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 10 && scoreScript.score > 250)
					{ if( GUI.Button( new Rect(50,450,250,30), "Next!", normalButton.button ) ) {
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							level ++;
							art=true;
							gameOver=false;
							sonmenu=false;
							GameStarted=true;
							scoreScript.counterBalls = 5;
					
							basla = new Vector3(49.5f,2.65f,-3.1f);
							basla2 = new Vector3(0.0f,1.0f,0.0f);
							player = GameObject.FindWithTag("Player");
							player.transform.localRotation = Quaternion.AngleAxis (180, basla2);
							player.transform.localPosition = basla;
							timerGame=30;
							timerParaBonificacion=30;
							fiveSecLeft=1+4;
						}
					}else if (level == 1 && scoreScript.score < 20 || arcade==false || timeattack==false){
						
							if( GUI.Button( new Rect(50,450,250,30), "Try Again!", normalButton.button ) ) {
							// The interstitial is requested before the score is saved and scene 0
							// is reloaded. Reloading rebuilds this HUD, so instance fields start
							// fresh and Start clears the mode flags; the other static fields keep
							// their values.
							AI = new AdmobVNTIS_Interstitial();
      	 					AI.showInterstitial();
								TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
								PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							Application.LoadLevel(0);
					 		}
					}else if (level == 2 && scoreScript.score < 20 || arcade==false || timeattack==false) {
							if( GUI.Button( new Rect(50,450,250,30), "Try Again!", normalButton.button ) ) {
							AI = new AdmobVNTIS_Interstitial();
      	 					AI.showInterstitial();
								TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
								PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
							Application.LoadLevel(0);
						}
					}else if (level == 1 && arcade==true ) 
					{ if( GUI.Button( new Rect(50,450,250,30), "Try Again!", normalButton.button ) ) {
						AI = new AdmobVNTIS_Interstitial();
      	 					AI.showInterstitial();
						TeamSelection.genelscore = PlayerPrefs.GetInt ("genelscore");
						PlayerPrefs.SetInt("genelscore",TeamSelection.genelscore + scoreScript.score);
						Application.LoadLevel(0);
						}
					}
				}
			}
			
		}
	}
	
	/// <summary>
	/// Only raises the flag; Update clears it about 3 seconds later. A second call while it is
	/// shown does not restart that time.
	/// </summary>
	public void FeedbackTriple(){
		tripleFeed = true;
	}
	/// <summary>
	/// Same as FeedbackTriple, but for the "2" display; both share the single timerFeed.
	/// </summary>
	public void FeedbackDoble(){
		dobleFeed = true;
	}
}
