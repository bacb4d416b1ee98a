    using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	

/// <summary>
/// PlaySound uses the first idle channel; when all channelCount sources are playing, the sound is
/// dropped rather than cutting one off.
/// </summary>
public class SoundManager : MonoBehaviour {

	public int channelCount;
	
	public static int ID_Click = 0;
	public static int ID_Volver = 1;
    public GameObject camerGo;
	
	private IList<AudioSource> _channels;

	public AudioClip[] clips;
	
	// Use this for initialization
	void Start () 
	{
		// Instantiate the list
		_channels = new List<AudioSource>();
		
        // The sources become components of this camera, so they are destroyed with it.
        camerGo = Camera.main.gameObject;
		// Create the audio sources
		for(int i=0; i < channelCount; i++)
		{
			 _channels.Add(camerGo.AddComponent<AudioSource>());
		}
		
	}
	
	//cuando ingrese el id y el volumen
	public void PlaySound(int id, float volumen)
	{	
		//si el lugar de memoria es -1 hacer el return para que no tire error
		int channelID = FindChannel();
		if(channelID == -1)
		{
			return;
		}
		
		//sino continua
		//la cancion del lugar de memoria id
		_channels[channelID].clip = clips[id];
		//se prende
		_channels[channelID].Play();
		//le ingresas el volumen
		_channels[channelID].volume = volumen;
	}
	
	//busca el avalible audio source
	public int FindChannel()
	{
		//for abierto, i = 0 i menor que channelCount i++
		for(int i=0; i < channelCount; i++)
		{
			//si esta en falso, no esta sonando nada
			if (!_channels[i].isPlaying)
			{
				//devuelve el valor i
				return i;
			}
		}
		
		//sino devuelve -1
		return -1;
	}
}
