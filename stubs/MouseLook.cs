// Stand-in for the MouseLook standard asset (mouse camera look): only the members the game's scripts
// call. Turning the view with a real mouse is the host's part and isn't rebuilt.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
	public float sensitivityX = 15;
	public float sensitivityY = 15;
}
