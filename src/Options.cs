using UnityEngine;

/// <summary>
/// Pause menu toggled with the O key; while open it stops time, audio, shooting and mouse look, and
/// while closed it reapplies the play state.
/// </summary>
public class Options : MonoBehaviour {

	//Variables
	//Objetos
		
		//hud
	public GameObject hud;
	public HUD hudScript;
	
		//Script generador de bola
	private  Shoot lanzaScript;
	
		//scipts para cambiar la sensibilidad
	public MouseLook mouseXSens;
	public MouseLook mouseYSens;

	//Boleanos
	public bool inOpciones;
	public bool sinSonido;
	
	//prefabs
	public GameObject player;
	
	//texturas
	public Texture2D opcionesFondo;
	
	//GUIskins
	public GUISkin skin;
	public GUISkin skinRed;
	public GUISkin skinArial;
	public GUISkin InvisibleBoton;
	
	//strings
	private string sensibilidadStr;
	
	/// <summary>
	/// Time and audio are reset here so each load starts unpaused and audible.
	/// </summary>
	void Start () 
	{
		//inicializacion de los objetos
		hud = GameObject.FindWithTag("Hud");
		hudScript = hud.GetComponent<HUD>();
		
		// The X look script lives on the player and the Y one on this object, so both must have a
		// MouseLook.
		mouseXSens = player.GetComponent<MouseLook>();
		mouseYSens = gameObject.GetComponent<MouseLook>();
		
		//opciones inicializado en falso
		inOpciones = false;
		
		//inicializacion del script lanzador
		lanzaScript = gameObject.GetComponent<Shoot>();
		
		//tiempo inicializado en 1 para que corra
		Time.timeScale = 1;
		
		//sonido en falso para que el sonido este prendido
		sinSonido = false;
		
		//volumen al 100%
		AudioListener.pause = false;
		AudioListener.volume = 1;
	}
	
	/// <summary>
	/// O only toggles once the start countdown is gone and the game is not over; otherwise the menu
	/// is forced closed.
	/// </summary>
	void Update () 
	{
		//si el juego no esta en gameover
		if (!hudScript.gameOver)
		{
			//si el contador del menu de inicio no existe
			if(!hudScript.showTimerToStart)
			{
				//cuando apreta la letra "O"
				if(Input.GetKeyDown(KeyCode.O))
				{
					//cambia el boleano de true a false o de false a true
					inOpciones = !inOpciones;
				}
			}
			else
			{
				//inOpciones falso si es 0
				inOpciones = false;
			}
		}
		else
		{
			//inOpciones falso si el juago llega al gameover
			inOpciones = false;
		}
	}
	
	/// <summary>
	/// State is reapplied on every OnGUI call, which can run several times per frame, not once per
	/// toggle.
	/// </summary>
	void OnGUI()
	{
		//si el juego no esta en gameover
		if (!hudScript.gameOver)
		{
			//si inOpciones es true
			if(inOpciones)
			{
				//se convierte a string el sensitivity del jugador
				sensibilidadStr = mouseXSens.sensitivityX.ToString();
				
				//el script de lanzamiento se desactiva
				lanzaScript.enabled = false;
				
				//pausa el juego
				Time.timeScale = 0;
				
				//pausa la musica
				AudioListener.pause = true;
				
				//desactiva el movimiento de la camara mientras el menu esta prendido
				mouseXSens.enabled = false;
				mouseYSens.enabled = false;
				
				//da la opcion de usar el cursor
				Screen.showCursor = true;
				
				//saca el bloqueo de cursor del medio de la pantalla
				Screen.lockCursor = false;

				//fondo del menu de opciones pausado
				GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height), opcionesFondo);
				
				//si es 10 se para por el numeral doble digito
				if(mouseXSens.sensitivityX == 10)
				{
					// 10 is two digits wide, so its label starts five pixels further left than the
					// single-digit one.
					GUI.Label(new Rect(385, 307, 500, 100), sensibilidadStr, skin.label);
					
				}
				else //si es solo digito
				{
					GUI.Label(new Rect(390, 307, 500, 100), sensibilidadStr, skin.label);
					
				}
				//boton (+) de suma de sensibilidad
				if (GUI.Button (new Rect(635, 222, 16, 16), string.Empty, skinRed.button))
				{
					//sumar la sensitivity
					mouseXSens.sensitivityX += 1;
					// The clamp reads only the X value and writes the same bound to Y, so
					// sensitivity stays within 1 to 10.
					mouseYSens.sensitivityY += 1;
					
					//limitar la sensitivity
					if(mouseXSens.sensitivityX >= 10)
					{
						//maximo
						mouseXSens.sensitivityX = 10;
						mouseYSens.sensitivityY = 10;
					}
				}
				
				//boton (-) de resta de sensibilidad
				if (GUI.Button (new Rect(580, 222, 16, 16), string.Empty, skinArial.button))
				{
					//restar la sensitivity
					mouseXSens.sensitivityX -= 1;
					mouseYSens.sensitivityY -= 1;
					
					//limitar la sensitivity
					if(mouseXSens.sensitivityX <= 1)
					{
						//minimo
						mouseXSens.sensitivityX = 1;
						mouseYSens.sensitivityY = 1;
					}
				}
				
				//boton de sonido
				if (GUI.Button (new Rect(580, 275, 16, 16), string.Empty, skinArial.button))
				{
					//cambia el boleano de true a false o de false a true
					sinSonido = !sinSonido;
				}									
				
				//segundo boton de sonido
				if (GUI.Button (new Rect(635, 275, 16, 16), string.Empty, skinRed.button))
				{
					//sinSonido pasa a true o false
					sinSonido = !sinSonido;
				}	
				
				//si no esta en true
				if (!sinSonido)
				{
					//label para el cartel de "si" 
					GUI.Label(new Rect(387, 360, 500, 100), "si", skin.label);
				}
				else//de lo contrario sera en false
				{
					//label para el cartel de "no"
					GUI.Label(new Rect(387, 360, 500, 100), "no", skin.label);
				}
				
				//boton volver al juego
				if (GUI.Button (new Rect(450, 330, 300, 50), "Back To Game(o)", InvisibleBoton.button))
				{
					//devuelve el valor de inOpciones el opuesto, pasa a ser true
					inOpciones = !inOpciones;
				}
			}
			else//sino sera falso 
			{	
				//si sinSonido es falso
				if (!sinSonido)
				{
					//si el tiempo continua y el volumen esta al 100%
					AudioListener.pause = false;
					// When muted, only the volume is zeroed; pause stays as the open menu left it.
					AudioListener.volume = 1;
				}
				else
				{
					//sino no hay volumen
					AudioListener.volume = 0;
				}
				
				//activa el script de lanzamiento de bola
				lanzaScript.enabled = true;
				
				//tiempo puesto en 1 al salir de la pausa, sin pisar la camara lenta de la T
				if (Time.timeScale == 0)
				{
					Time.timeScale = 1;
				}
				
				//no muestra el cursor
				Screen.showCursor = false;
				
				//el cursor se bloquea en medio de la pantalla
				Screen.lockCursor = true;
				
				//activa el movimiento de la camara 
				mouseXSens.enabled = true;
				// Runs on every GUI call while closed, so the cursor stays hidden and locked
				// during play.
				mouseYSens.enabled = true;
			}
		}
		else
		{}
	}
}
