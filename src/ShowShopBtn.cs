/*
 * Opens the shop through UI_playing and then hides itself. It also hides whenever
 * showWhichSceneLabel equals "shop_scene".
 */
using UnityEngine;

public class ShowShopBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.showShop();
        this.gameObject.SetActive(false);
        
    }

    void Update()
    {
        if(UI_playing.showWhichSceneLabel == "shop_scene" && gameObject.activeSelf)
        {
            this.gameObject.SetActive(false);
        }
    }
}
