using UnityEngine;

/// <summary>
/// Each menu object carries its own escudo code: 20, 22, 23, 1 and 41 play menu animations, 21
/// quits, and 2, 3, 44, 46 and 47 start a game.
/// </summary>
public class TeamSelection : MonoBehaviour 
{
	//INTEGER
	//int de asignacion de estado
	public int escudo;
	public static int genelscore;	
	//privado para que no se reinicie cuando cambias de estado
	int hoverCount;
	//texturas
	public Texture2D escudoUnico;
	
	
	//GameObjects
	//para la referencia del HUD
	public GameObject hud;
	public  HUD hudScript;
	public GameObject player;
	public Transform startPosition;
	public Material material;
	public GameObject menuEntero;
	public GameObject kilitlisaha1;
	public GameObject kilitlisaha2;
	public GameObject acsaha1;
	public GameObject acsaha2;
	public SoundManager soundScript;
	public GameObject contentMenu;
	public Vector3 basla;
	public Vector3 basla2;
	
				
	// Use this for initialization
	void Start () 
	{
		//inicializacion del script de SoundManager
		soundScript = Camera.mainCamera.GetComponent<SoundManager>();
		Screen.showCursor = true;
		hudScript = hud.GetComponent<HUD>();
		
		//inicializacion del vector3 de posicion y de angulo
		basla = new Vector3(58.1f,3,-5.8f);
		// basla is the spawn point; basla2 is the Y axis used for the spawn rotation.
		basla2 = new Vector3(0,1,0);
		
		// A missing key reads as 0, leaving both courts locked.
		genelscore = PlayerPrefs.GetInt("genelscore");
        if (genelscore > 150) {
            kilitlisaha1.SetActiveRecursively(false);
            kilitlisaha2.SetActiveRecursively(true);
            acsaha1.SetActiveRecursively(true);
            acsaha2.SetActiveRecursively(false);
        }
        // Runs after the 150 check, so above 600 it overrides kilitlisaha2 and acsaha2 and unlocks
        // both courts.
        if (genelscore > 600) {
            kilitlisaha1.SetActiveRecursively(false);
            kilitlisaha2.SetActiveRecursively(false);
            acsaha1.SetActiveRecursively(true);
            acsaha2.SetActiveRecursively(true);
        }
        else { }
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	//cuando el mouse esta sobre el objeto
	void OnMouseOver()
   {
	   //renderer color
			if(hoverCount < 1)
			{
				// OnMouseOver fires every frame; hoverCount limits the colour and sound to the first
				// frame until OnMouseExit resets it.
				renderer.material.color = Color.green;
				
				//sonido
				soundScript.PlaySound(SoundManager.ID_Click, 0.5f);
				
				//si el int es menor a 1 entonces se suma uno
				hoverCount++;
			}
   }
	
	
	
	
	//cuando el mouse deja de estar sobre el objecto
   void OnMouseExit()
   {
	   //renderer color
	   //si el int es entre 0 y 13 los renderers serian materiales en el rango de esos
	   if(escudo >= 0 && escudo <= 13)
	   {
		   // Codes 0 to 13 return to gray, all others to white.
		   renderer.material.color = Color.gray;		   
	   }
	   else//sino seria blanco
	   {
		   renderer.material.color = Color.white;
	   }
	   
	   //el hoverCount vuelve a cero
	   hoverCount = 0;
   }

	//cuando aprieta sobre el objeto con el mouse
	void OnMouseDown()
	{	
		//sonido
		soundScript.PlaySound(SoundManager.ID_Volver, 0.5f);
		//al entrar a seleccionar los escudos del quick-match
		if(escudo == 20)
		{
			//en el menu entero play a la animacion de ir a escudos
			menuEntero.animation.Play("AnimacionAEscudos");
		}
		
		//sale de juego
		if(escudo == 21)
		{
			//salir de juego
			Application.Quit();
		}
		
		//vuelve de la seleccion de escudos a quick-match
		if(escudo == 22)
		{
			//en el menu entero play a la animacion de volver a quick-match
			menuEntero.animation.Play("DeEscudoAMenu");
		}
		
		//vuelve de instructions a quick-match
		if(escudo == 23)
		{
			//en el menu entero play a la animacion de volver a quick-match desde instructions
			menuEntero.animation.Play("DeInsAMenu");
		}
		
		//elige el escudo para ambos
		if(escudo == 2)
		{	
			// Every game-starting branch runs the same sequence: destroy the menu and its camera,
			// mark the game started, then spawn the player at basla turned 215 degrees about Y.
			HUD.arcade = true;

			//se destruye el menu
			Destroy(menuEntero.gameObject);
			// Destroy takes effect after this frame, so the rest of this method still runs. The
			// SoundManager on the destroyed camera goes with it.
			Destroy(contentMenu.gameObject);
			//se desctura la camara inicial
			Destroy(Camera.mainCamera.gameObject);
			
			//El juego empezo en verdadero
			hudScript.GameStarted = true;
			
			//el escudo del hud toma en valor de la textura del escudoUnico
			hudScript.escudo = escudoUnico;
			
			//el angulo puesto en la variable de rotacion
			transform.localRotation = Quaternion.AngleAxis(215, basla2);
			
			//se instancia el player en la posicion del vector3 que se paso a todo un quaternion para saber la direccion de rotacion 
			Instantiate (player, basla, transform.localRotation);
			
			//el player se vuelve en el gameObject existente que esta en la escena
			player = GameObject.FindWithTag("Player");
		}
		
		if (escudo == 1)
		{
			menuEntero.animation.Play("MenuAIns");
		}
		
       //elige el escudo por defecto
       if(escudo == 44)
       {
		    // sahasecimi stores the court choice 1, 2 or 3; code 46 leaves the HUD.sahasec flags
		    // as they are.
		    PlayerPrefs.SetInt("sahasecimi", 1);
		   HUD.sahasec3 = false;
			HUD.sahasec2 = false;
			HUD.sahasec1 = true;
			// Both statics must be set: Score uses its own to pick the 100-ball limit.
			Score.turnuva = true;
			HUD.turnuva = true;
			
			//se destruye el menu
			Destroy(menuEntero.gameObject);
			Destroy(contentMenu.gameObject);
			//se desctura la camara inicial
			Destroy(Camera.mainCamera.gameObject);

			//El juego empezo en verdadero
			hudScript.GameStarted = true;
			
			//el escudo del hud toma en valor de la textura del escudoUnico
			hudScript.escudo = escudoUnico;
			
			//el angulo puesto en la variable de rotacion
			transform.localRotation = Quaternion.AngleAxis(215, basla2);
			
			//se instancia el player en la posicion del vector3 que se paso a todo un quaternion para saber la direccion de rotacion 
			Instantiate (player, basla, transform.localRotation);
			
			//el player se vuelve en el gameObject existente que esta en la escena
			player = GameObject.FindWithTag("Player");
       }
       if (escudo == 46)
       {
		    PlayerPrefs.SetInt("sahasecimi", 2);

			Score.turnuva = true;
			HUD.turnuva = true;
			//se destruye el menu
			Destroy(menuEntero.gameObject);
			Destroy(contentMenu.gameObject);
			//se desctura la camara inicial
			Destroy(Camera.mainCamera.gameObject);
			
			//El juego empezo en verdadero
			hudScript.GameStarted = true;
			
			//el escudo del hud toma en valor de la textura del escudoUnico
			hudScript.escudo = escudoUnico;
			
			//el angulo puesto en la variable de rotacion
			transform.localRotation = Quaternion.AngleAxis(215, basla2);
			
			//se instancia el player en la posicion del vector3 que se paso a todo un quaternion para saber la direccion de rotacion 
			Instantiate (player, basla, transform.localRotation);
			
			//el player se vuelve en el gameObject existente que esta en la escena
			player = GameObject.FindWithTag("Player");
       }
       if (escudo == 47)
       {
		    PlayerPrefs.SetInt("sahasecimi", 3);
		   HUD.sahasec3 = true;
			HUD.sahasec2 = false;
			HUD.sahasec1 = false;
			
			Score.turnuva = true;
			HUD.turnuva = true;
			//se destruye el menu
			Destroy(menuEntero.gameObject);
			Destroy(contentMenu.gameObject);
			//se desctura la camara inicial
			Destroy(Camera.mainCamera.gameObject);
			
			//El juego empezo en verdadero
			hudScript.GameStarted = true;
			
			//el escudo del hud toma en valor de la textura del escudoUnico
			hudScript.escudo = escudoUnico;
			
			//el angulo puesto en la variable de rotacion
			transform.localRotation = Quaternion.AngleAxis(215, basla2);
			
			//se instancia el player en la posicion del vector3 que se paso a todo un quaternion para saber la direccion de rotacion 
			Instantiate (player, basla, transform.localRotation);
			
			//el player se vuelve en el gameObject existente que esta en la escena
			player = GameObject.FindWithTag("Player");
       }
		if(escudo == 41){
		menuEntero.animation.Play("3_den_4");
		}
		
		
		if(escudo == 3)
		{	
			
			// Time attack likewise sets both the HUD and Score statics.
			HUD.timeattack = true;
			Score.timeattack = true;
			//se destruye el menu
			Destroy(menuEntero.gameObject);
			Destroy(contentMenu.gameObject);
			
			//se desctura la camara inicial
			Destroy(Camera.mainCamera.gameObject);
			
			//El juego empezo en verdadero
			hudScript.GameStarted = true;
			
			//el escudo del hud toma en valor de la textura del escudoUnico
			hudScript.escudo = escudoUnico;
			
			//el angulo puesto en la variable de rotacion
			transform.localRotation = Quaternion.AngleAxis(215, basla2);
			
			//se instancia el player en la posicion del vector3 que se paso a todo un quaternion para saber la direccion de rotacion 
			Instantiate (player, basla, transform.localRotation);
			
			//el player se vuelve en el gameObject existente que esta en la escena
			player = GameObject.FindWithTag("Player");
		}
	}
}
