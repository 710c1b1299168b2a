using UnityEngine;

// Scene wiring that the Unity scene holds in the inspector (a uGUI Button's onClick, an NGUI onClick
// delegate): `click NAME` runs it after NGUI's OnClick. Instantiate copies it with the prefab, and a
// target inside the copied hierarchy points at the copy. A null target stands for the live singleton
// that has the method (a game type's static `instance`, e.g. UI_playing.instance), looked up when
// clicked: used where the scene's handler lives in a prefab copy made at run time.
public class ClickWiring : MonoBehaviour
{
	public Component target;
	public string method;
	public string argument;
}
