/*
 * Loads two prefabs from Resources in Awake, then instantiates both 0.2 seconds after Start.
 */
using UnityEngine;

public class loadingUI : MonoBehaviour
{
    private float time;
    GameObject[] prefabs = new GameObject[2];
    void Awake()
    {
        loadResources();
    }
    // Use this for initialization
    void Start()
    {
        Invoke("InitPrefabs", 0.2f);
    }
    void loadResources()
    {
        // If a path does not match an asset, the slot holds null and Instantiate fails for it.
        prefabs[0] = Resources.Load("Perfab/Scene_UI/viewUI", typeof(GameObject)) as GameObject;
        prefabs[1] = Resources.Load("Perfab/Scene_UI/UI Root (2D)", typeof(GameObject)) as GameObject;
    }

    void InitPrefabs()
    {
        for (int i = 0; i < prefabs.Length; i++)
        {
            Instantiate(prefabs[i]);
        }
    }
}
