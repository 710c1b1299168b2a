/*
 * Opens the shop through UIController.instance.showShopNoramlMode on click.
 */
using UnityEngine;

public class GoldLevel_shopBtn : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.showShopNoramlMode();
    }
}
