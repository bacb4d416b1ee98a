using UnityEngine;


/// <summary>
/// A layer 10 collider inside this trigger puts a ball back in hand; lanzaScript stays null until
/// the game starts.
/// </summary>
public class PickUpBall : MonoBehaviour {

	//Variables
	//objetos
	public GameObject player;
	public Shoot lanzaScript;
	
	//hud
	public GameObject hud;
	public HUD hudScript;
	
	public GameObject Bola;
	
	void Start () 
	{
		//inicializacion del hud en el start porque la carga del objeto es mas lenta
		hudScript = hud.GetComponent<HUD>();
		
	}
	
	/// <summary>
	/// Re-fetched every frame because the main camera changes once the menu camera is destroyed.
	/// </summary>
	void Update () 
	{
		//si el juego comenzo
		if (hudScript.GameStarted)
		{
			//inicializacion del player y script lanzamiento en el update porque la carga es mas lenta
			player = GameObject.FindWithTag("Player");
			lanzaScript = Camera.mainCamera.GetComponent<Shoot>();
		}
	}
	
	
	
	//cuando la bola esta adentro del trigger
	void OnTriggerStay (Collider c)
	{
		//si la bola con la que choco esta en la layer 10
		if (c.collider.gameObject.layer == 10)
		{  
			//si no estar muestra el script lanzador
			if(!lanzaScript.inHand)
			{
				//inhand pasa a true
				lanzaScript.inHand = true;
			}
		}
	}
}
