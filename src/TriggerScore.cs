using UnityEngine;

/// <summary>
/// Two instances per hoop: intTrigger 0 marks into when a Ball enters; intTrigger 1 scores only if
/// into is already set, then clears it.
/// </summary>
public class TriggerScore : MonoBehaviour 
{
	//INTEGER
	public int intTrigger;
	
	//GameObjets
	public GameObject scoreboard;
	public Score scoreScript;
	
	//boleano
	public bool into;
	
	//otro trigger
	public GameObject entraGo;
	public TriggerScore triggerEntra;
	
	public GameObject limit;
	public Limitation limitScript;
	
	public AudioClip netAudio;
	
	//hud
	public GameObject hud;
	public HUD hudScript;
	
	/// <summary>
	/// Only the scoring instance uses these references; the intTrigger 0 one leaves them unset.
	/// </summary>
	void Start () 
	{
		//si el trigger es el triple
		if (intTrigger == 1)
		{
			//Inicializacion de los script de hoop y score
			
			//inicializados en start para que no exista un problema de carca de objeto
			hudScript = hud.GetComponent<HUD>();
			scoreScript = scoreboard.GetComponent<Score>();
			
			//trigger
			triggerEntra = entraGo.GetComponent<TriggerScore>();
			
			//triggerlinea
			limitScript = limit.GetComponent<Limitation>();
		}
		
		
	}
	
	void Update () 
	{
	}
	
	void OnTriggerEnter (Collider c)
	{
		//si el trigger es el del medio
		if (intTrigger == 0)
		{
			//si el objeto que entro tiene el tag bola
			if(c.collider.gameObject.tag == "Ball")
			{
				//el boleano into pasa a true
				into = true;
			}
		}
		
		//si el triger es el tirple
		if (intTrigger == 1)
		{
			//si el objeto que entro es la bola y el boleano otro script es verdadero
			if(c.collider.gameObject.tag == "Ball" && triggerEntra.into)
			{
				// After Limitation's Start, doble and triple are always set as opposites, so one
				// branch below adds either 2 or 3 points.
				audio.clip=netAudio;
				
				audio.Play();
				
				//si el limit dobble es true
				if (limitScript.doble)
				{
					//overloading del into de el trigger del otro lado (setea el into para empezar el conteo de doble o triple)
					triggerEntra.into = false;
					
					//feedback del doble
					hudScript.FeedbackDoble();
					
					//sumatoria de puntos en score script
					scoreScript.PlusScore(2);
					
					//cuenta la bola para los combos
					scoreScript.PlusBalls(1);
					
					Debug.Log("SCORE ARTISI");
				}
				
				//si el limit trible es true
				if (limitScript.triple)
				{
					//reseteo del trigger del otro lado (setea el into para empezar el conteo de doble o triple)
					triggerEntra.into = false;
					
					//feedback de el triple
					hudScript.FeedbackTriple();
					
					//sumatoria de puntos en score script
					scoreScript.PlusScore(3);
					
					//cuenta la bola para los combos
					scoreScript.PlusBalls(1);
					
					Debug.Log("SCORE ARTISI");
				}
			}
		}
	}
}
