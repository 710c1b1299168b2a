/*
 * Joins the static child meshes into one mesh on this object, keeping one submesh per part. Each
 * submesh gets the material taken from the renderer at the same index. The parts are then hidden.
 */
using UnityEngine;
//英雄 动画 组合骨髓网格
public class CombinePlayerSkinMesh : MonoBehaviour
{
    Transform[] bones;
    Material[] materials;
    Mesh[] sharedMesh;
    Vector3[] vertices;
    BoneWeight[] boneWeights;

    void Start()
    {
        // Material i is matched to mesh i, so this works only if the renderers and filters come
        // back in the same order.
        MeshRenderer[] s = GetComponentsInChildren<MeshRenderer>();
        Material[] mt = new Material[s.Length];
        for (int i = 0; i < s.Length; i++)
        {
            mt[i] = s[i].sharedMaterial;
        }

        MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();

        CombineInstance[] combne = new CombineInstance[filters.Length];
        for (int i = 0; i < filters.Length; i++)
        {
            combne[i].mesh = filters[i].sharedMesh;
            combne[i].transform = filters[i].transform.localToWorldMatrix;
            // The list also holds this object's own filter, so the object itself is deactivated
            // here. Its old mesh is merged in with the others.
            filters[i].gameObject.SetActive(false);
        }

        transform.GetComponent<MeshFilter>().mesh = new Mesh();
        // Merges the parts with their world transforms, one submesh per part for its material.
        transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combne, false);

        // Turns the object back on after the loop has switched it off.
        transform.gameObject.SetActive(true);
        transform.GetComponent<MeshRenderer>().sharedMaterials = mt;

    }
}
