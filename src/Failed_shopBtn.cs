/*
 * Opens the shop through UIController.instance.showShopNoramlMode on click.
 */
using UnityEngine;

public class Failed_shopBtn : MonoBehaviour {

	
	void OnClick()
	{
        UIController.instance.showShopNoramlMode();

	}
}
