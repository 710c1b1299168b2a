/*
 * Base for arrow models: checkPosition does nothing and hide deactivates the object.
 */
using UnityEngine;

public class ArrowModelShow : MonoBehaviour {

	public virtual void checkPosition()
	{
		
	}

	public virtual void hide()
	{
		this.gameObject.SetActive (false);
	}
}
