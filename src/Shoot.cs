using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Holds the ball while inHand, charges power while the button is held and throws on release; also
/// owns its own sound channels.
/// </summary>
public class Shoot : MonoBehaviour {
	
	public GameObject hud;
	
	public HUD hudScript;
	
	private MouseLook playerLookY;
	
	public GameObject ballGo;
	public GameObject ballGo2;
	public GameObject ballGo3;
	public GameObject ballGo4;
	
	
	
	public static int ID_Bounce = 1;
	public static int ID_Yeah = 2;
	public static int ID_Last5secToStart = 3;
	
	public static int ID_Bell = 4;
	public static int ID_Cheer = 5;
	public static int ID_Last10sec = 6;
	
	public GameObject handsG;
	
	public GameObject hands;

	// Use this for initialization
	void Start () 
	{
		hud = GameObject.FindWithTag("Hud");
		hudScript = hud.GetComponent<HUD>();
		
		playerLookY = gameObject.GetComponent<MouseLook>();
		
		Hoop1 = GameObject.FindWithTag("Aro1").transform;
		Hoop2 = GameObject.FindWithTag("Aro2").transform;
		
		hands.animation.Play("HandIddle");

		power = 0f;
		a = 0;
		
		// PlaySound indexes channels 0 to 5, so channelCount must be at least 6.
		_channels = new List<AudioSource>();
		
		for(int i=0; i < channelCount; i++)
		{
			_channels.Add(Camera.mainCamera.gameObject.AddComponent<AudioSource>());
		}
	}
	
	private IList<AudioSource> _channels;
	public int channelCount;
	
	public AudioClip[] clips;
	
	public static int ID_BackgroundMusic;
	
	/// <summary>
	/// Picks the thrown prefab: 1 to 4 map to ballGo to ballGo4; any other value throws nothing but
	/// still clears inHand.
	/// </summary>
	public static int ballsec = 2;
	
	public float power;
	
	public float distanceHoop1;
	public float distanceHoop2;
	
	public int a;
	
	public int decisionFestejo;
	
	public int counterAgarralaBola;
	
	public bool low;
	public bool low2;
	public bool medium;
	public bool medium2;
	public bool high;
	public bool high2;
	
	public bool inHand;
	
	private bool changeTime;
	
	
	public Transform Hoop1;
	public Transform Hoop2;
	//GUI
	
	public bool lookingHoop1;
	public bool lookingHoop2;
	
	public bool soundCount;
	
	void Update () 
	{	
		// a is a sound step: 0 until the countdown ends, 1 when the held-ball loop may start, 2
		// once it or the bell has played; a throw sets it back to 1.
		if (hudScript.showTimerToStart == false && a == 0)
		{
			PlaySound(ID_Bounce, 0.2f);
			a = 1;
		}
		
		if (!hudScript.gameOver)
		{
			playerLookY.enabled = true;
		}
		else
		{
			playerLookY.enabled = false;
			
			if (a == 1)
			{
				PlaySound(ID_Bell, 1.0f);
				a ++;
			}
		}
		
		if(inHand == false)
		{
			handsG.SetActiveRecursively(false);
		}
		
		if (inHand == true)
		{
			soundCount = true;
			
			if (soundCount == true)
			{
				if (a == 1)
				{
					PlaySound(ID_BackgroundMusic, 1.0f);
					a = 2;
				}
			}
			else
			{
				soundCount = false;
				
				StopSound(ID_BackgroundMusic);
			}
			
			handsG.SetActiveRecursively(true);
			
			hands.animation.CrossFade("HandIddle");
			
			// power grows with scaled time, so it reaches the 1.0 cap after one second held; at
			// timeScale 0.3 that takes about 3.3 real seconds.
			if(CFInput.GetMouseButton(0))
			{
				soundCount = false;
				
				StopSound(ID_BackgroundMusic);
				
				hands.animation.Play("Pre2");
				
				
				//pasa el tiempo mientras lo mantenes apretado
				power += Time.deltaTime;
			
				//si power esta entre 0 y 0.12 se prende low
				if(power > 0f && power < 0.12f)
				{
					low = true; 
				}
			
				//si power esta entre 0.12 y 0.25 se apaga low y se prende low2
				if (power >= 0.12f && power < 0.25f)
				{
					low = false;
					low2 = true;
				}
			
				//si power esta entre 0.25 y 0.5 se apaga low2 y se prende medium
				if (power >= 0.25f && power < 0.5f)
				{
					low2 = false;
					medium = true;
				}
				
				//si power esta entre 0.5 y 0.75 se apaga medium y se prende medium2
				if (power >= 0.5f && power < 0.75f)
				{
					medium = false;
					medium2 = true;
				}
			
				//si power esta entre 0.75 y 0.9 se apaga medium2 y se prende high
				if (power >= 0.75 && power < 0.9f)
				{
					medium2 = false;
					high = true;
				}
			
				//y si no se apaga high y se prende high2
				if(power >= 0.9f)
				{
					// Each band clears only the previous flag; all six are cleared together only
					// while power is 0.
					high = false;
					high2 = true;
				}
			
				//es la potencia maxima cuando llega a 1
				if (power >= 1.0f)
				{
					power = 1.0f;
				}
				
			}	
			else
			{
				hands.animation.Play("HandIddle");
			}
			
			//cuando no apretas la potencia queda en cero 
			if(power == 0)
			{
				low = false;
				medium = false;
				high = false;
				
				low2 = false;
				medium2 = false;
				high2 = false;
				
			}
			
			
			//cuando dejas de apretar el click
			if (CFInput.GetMouseButtonUp(0))
			{
				
				//si la bola seleccionada es la 1
				if (ballsec == 1)
				{
					//se instancia la bola en la posicion y rotacion de la camara 
					Instantiate (ballGo, Camera.mainCamera.transform.position + transform.forward * 2.0f, transform.rotation);
				}
				else if(ballsec == 2)
				{
					//se instancia la bola en la posicion y rotacion de la camara 
					Instantiate (ballGo2, Camera.mainCamera.transform.position + transform.forward * 2.0f, transform.rotation);						}
				else if(ballsec == 3)
				{
					//se instancia la bola en la posicion y rotacion de la camara 
					Instantiate (ballGo3, Camera.mainCamera.transform.position + transform.forward * 2.0f, transform.rotation);						}				
				else if(ballsec == 4)
				{
					//se instancia la bola en la posicion y rotacion de la camara 
					Instantiate (ballGo4, Camera.mainCamera.transform.position + transform.forward * 2.0f, transform.rotation);						}				
				
				//se apaga el inHand general
				inHand = false;
				
				soundCount = false;
								
				counterAgarralaBola++;
				
				//cuenta la bola lanzada en el score del hud
				hudScript.scoreScript.CounterBalls(1);
				
				//la potencia vuelve a cero para el proximo tiro
				power = 0f;
				
				// Back to 1 so the next pickup replays the held-ball sound.
				a = 1;
			}	
		}
		
		if (Input.GetKeyDown(KeyCode.T))
		{
			changeTime = !changeTime;
			if(changeTime)
			{
				// T toggles slow motion at 0.3 speed.
				Time.timeScale = 0.3f;
			}
			else
			{
				Time.timeScale = 1.0f;
			}
		}
		
		
		// Uses the hoop's offset from the camera, so a hoop counts when it lies more than 2.0 units
		// ahead along the view. If both hoops pass, Hoop2 wins because it is checked last.
		if (Vector3.Dot(Hoop1.transform.position - transform.position, Camera.mainCamera.transform.forward) > 2.0f  )
			{
				lookingHoop2 = false;
				lookingHoop1 = true;
				if (lookingHoop1 == true)
				{
					// Distance scaled by 2.35: 11.75 units gives 5.
					distanceHoop1 = (Vector3.Distance(Hoop1.transform.position, transform.position))/2.35f;
				}
			}
			
		if (Vector3.Dot(Hoop2.transform.position - transform.position, Camera.mainCamera.transform.forward) > 2.0f)
		{
			lookingHoop2 = true;
			lookingHoop1 = false;
			
			if (lookingHoop2 == true)
			{
				distanceHoop2 = (Vector3.Distance(Hoop2.transform.position, transform.position))/2.35f;
			}
		}
		
	}
	
	//ingreso del id para que suene dependiendo de los sonidos
	public void PlaySound(int id, float volumen)
	{
		// During the countdown only id 3 plays on channel 0; afterwards id 1 loops there. Ids 0,
		// 2, 4, 5 and 6 use channels 1, 2, 3, 4 and 5 in either case.
		if (hudScript.showTimerToStart == true)
		{
			if (id == ID_Last5secToStart)
			{
				_channels[0].clip = clips[id];
				_channels[0].Play();
				_channels[0].volume = volumen;
			}
		}
		else
		{
			if (id == ID_Bounce)
			{
				_channels[0].clip = clips[id];
				_channels[0].Play();
				_channels[0].loop = true;
				_channels[0].volume = volumen;
			}
		}
		
		if(id == ID_BackgroundMusic)
		{
			_channels[1].clip = clips[id];
			_channels[1].Play();
			_channels[1].loop = true;
			_channels[1].volume = volumen;
		}
		
		if(id == ID_Yeah)
		{
			_channels[2].clip = clips[id];
			_channels[2].Play();
			_channels[2].volume = volumen;
		}
		
		if (id == ID_Last10sec)
			{
				_channels[5].clip = clips[id];
				_channels[5].Play();
				_channels[5].volume = volumen;
			}
		
		if (id == ID_Bell)
		{
			_channels[3].clip = clips[id];
			_channels[3].Play();
			_channels[3].volume = volumen;
		}

		if (id == ID_Cheer)
		{
			// Random.Range on ints excludes 4, giving 0 to 3, so the cheer plays half the time.
			decisionFestejo = Random.Range (0, 4);
			
			if (decisionFestejo >= 2)
			{
				_channels[4].clip = clips[id];
				_channels[4].Play();
				_channels[4].volume = volumen;
			}
			else
			{
				
			}
		}
	}
	
	/// <summary>
	/// Always stops channel 1, the held-ball loop, whatever id is passed.
	/// </summary>
	public void StopSound(int id)
	{
		_channels[1].Stop();
	}
}
