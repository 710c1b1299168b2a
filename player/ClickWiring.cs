using UnityEngine;

// Scene wiring that the Unity scene holds in the inspector (a uGUI Button's onClick, an NGUI onClick
// delegate): `click NAME` runs it after NGUI's OnClick. Instantiate copies it with the prefab, and a
// target inside the copied hierarchy points at the copy.
public class ClickWiring : MonoBehaviour
{
	public Component target;
	public string method;
	public string argument;
}
