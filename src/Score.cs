using UnityEngine;

public class Score : MonoBehaviour {

	//hud
	public GameObject hud;
	public HUD hudscript;
	
	//puntaje
	public int score;
	public int x2;
	public int x3;
	
	//counters
	public int sumaBolasAdentro;
	public int counterBalls;
	/// <summary>
	/// With j = 1 per ball: the 2nd in a row adds to x2 and stops counterx2 through boolx2x3; the
	/// 3rd adds to x3, sets fireBall and rearms counterx2.
	/// </summary>
	public int counterx2;
	public int counterx3;
	
	//boleanos
	public bool boolx2x3;
	public bool comboLost;	
	public bool paraHud;
	
	public bool fireBall;
	public static int topsayisi;
	public static int puan2 = 0;
	public static bool timeattack = false;
	public static bool turnuva = false;
	
	// Use this for initialization
	void Start () 
	{
		//inicializacion del hud y score en start para que no exista un problema de carca de objeto
		hudscript = hud.GetComponent<HUD>();
		
		//puntaje en 0
		score = 0;
		
		//modo y bolas restantes en cero en cada juego nuevo, el menu pone el modo otra vez
		timeattack = false;
		turnuva = false;
		topsayisi = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Tournament rounds end at 100 balls, others at 20; the flags are set again every frame
		// once reached.
		if (turnuva==true){
		if(counterBalls >= 100)
		{
			hudscript.gameOver = true;
			hudscript.sonmenu = true;
		}}else{
			
		//si se llega a veinte tiros
		if(counterBalls >= 20)
		{
			//se termina el juego
			hudscript.gameOver = true;
			hudscript.sonmenu = true;
		}
		}
	}
	
	//sumatoria de puntaje de donde se pida
	public void PlusScore(int i)
	{
		//score mas cualquier numero entero que ingrese
		score += i;
		// puan2 is static, so the latest total can be read without this instance.
		puan2 = score;
	}
	
	//sumatoria de las bolas que suman al puntaje
	public void PlusBalls(int j)
	{	
		//si comboLost no pasa a true
		if (!comboLost)
		{	
			//si el boolx2x3 no es verdadero
			if (!boolx2x3)
			{
				//verificador de doble
				counterx2 += j;
			}
			//verificador de triple
			counterx3 += j;
			
			//si se da el doble
			if (counterx2 == 2)
			{
				//manda un 1 para pasar de dos a cuatro
				Sumax2(1);
				
				//se resetea el contador
				counterx2 = 0;
				
				//el boleano pasa a true
				boolx2x3 = true;
			}	
			
			//si se da el triple
			if (counterx3 == 3)
			{
				//manda un 1 para pasar de dos a tres
				Sumax3(1);
				
				//se resetea el contador
				counterx3 = 0;
				
				//el boleano pasa a false
				boolx2x3 = false;
				
				FireBall();
			}
		}
		else
		{
			// A lost combo clears both streaks, and j is not counted.
			counterx2 = 0;
			counterx3 = 0;
			boolx2x3 = false;
		}
	}
	
	//sumatoria de los doble
	public void Sumax2(int a)
	{
		//sumatoria de los puntajes de los doble
		x2 += a;
	}
	
	//sumatoria de los triple
	public void Sumax3(int b)
	{
		//sumatoria de puntajes de triple
		x3 += b ;
	}
	
	public void FireBall()
	{
		fireBall = true;
	}
	
	public void CounterBalls(int i)
	{
		if(timeattack || turnuva==true){
			counterBalls += i;
			// Balls left out of 20: after 5 balls it is 15. Both branches compute it the same way.
			topsayisi = 20-counterBalls;
			Debug.Log("T");
		}else{
		counterBalls += i;
		topsayisi = 20-counterBalls;
		Debug.Log("Top "+counterBalls);
		}
	}
}
