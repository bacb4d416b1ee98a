// Stand-in for the CharacterMotor standard asset (first-person walking): the game's scripts only
// switch it on and off. Walking is the host's part and isn't rebuilt.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
}
