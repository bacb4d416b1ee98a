// Stand-in for the CFInput touch-input asset: hands the mouse calls on to Input.
using UnityEngine;

public static class CFInput
{
	public static bool GetMouseButton(int button) { return Input.GetMouseButton(button); }
	public static bool GetMouseButtonUp(int button) { return Input.GetMouseButtonUp(button); }
}
