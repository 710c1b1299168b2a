/*
 * Merges the child meshes, using their world transforms, into one mesh on this object, then hides
 * the parts. A filter is added if there is none.
 */
using UnityEngine;

//组合场景物体网格
public class CombineSceneModel : MonoBehaviour
{

    void Start()
    {
        MeshFilter[] filters = transform.GetComponentsInChildren<MeshFilter>();

        CombineInstance[] combne = new CombineInstance[filters.Length];
        for (int i = 0; i < filters.Length; i++)
        {
            combne[i].mesh = filters[i].sharedMesh;
            combne[i].transform = filters[i].transform.localToWorldMatrix;
            filters[i].gameObject.SetActive(false);
        }

        MeshFilter mf = GetComponent<MeshFilter>();

        if (mf == null)
        {
            mf = gameObject.AddComponent<MeshFilter>();
        }

        mf.mesh = new Mesh();
        // Submeshes are merged into one here, so the whole result draws with a single material.
        mf.mesh.CombineMeshes(combne);
        // This object's own filter is in the list, so the loop switched it off as well.
        transform.gameObject.SetActive(true);

    }

}
