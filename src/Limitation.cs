using UnityEngine;


/// <summary>
/// Starts as a three-pointer; while a layer 10 collider stays in this trigger it reads as two, and
/// leaving restores three.
/// </summary>
public class Limitation : MonoBehaviour 
{
	//Boleanos
	public bool doble;
	public bool triple;
	
	void Start () 
	{
		//verdadero cuando una bola pasa detras de la linea
		triple = true;
	}
	
	void Update () 
	{}
	
	void OnTriggerStay (Collider c)
	{
		if (c.collider.gameObject.layer == 10)
		{
			//verdadero cuando la bola toca la linea
			doble = true;
			
			//falso cuando la bola toca la linea
			triple = false;
		}
	}
	
	void OnTriggerExit (Collider d)
	{
		if (d.collider.gameObject.layer == 10)
		{
			//falso cuando la bola sale de la linea
			doble = false;
			
			//verdadero cuando la bola sale de la linea
			triple = true;
		}
	}
}
