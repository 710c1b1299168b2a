using UnityEngine;
using System.Collections.Generic;
//喜鹊编辑器 动画组合骨髓网格
public class BirdCombine : MonoBehaviour
{

    void Start()
    {
        CombineToOne(this.gameObject);
    }
    /// <summary>
    /// Merges every skinned mesh under _go, its own included, into one renderer on _go. The children
    /// are destroyed at the end of the frame.
    /// </summary>
    void CombineToOne(GameObject _go)
    {
        //_go 是父物体
        SkinnedMeshRenderer[] s = _go.GetComponentsInChildren<SkinnedMeshRenderer>();
        List<CombineInstance> ciList = new List<CombineInstance>();
        List<Material> mats = new List<Material>();
        List<Transform> bones = new List<Transform>();
        for (int i = 0; i < s.Length; i++)
        {
            //把所有网格查找合并到列表

            mats.AddRange(s[i].materials);
            bones.AddRange(s[i].bones);
            for (int sub = 0; sub < s[i].sharedMesh.subMeshCount; sub++)
            {
                CombineInstance ci = new CombineInstance();
                ci.mesh = s[i].sharedMesh;
                ci.subMeshIndex = sub;
                ciList.Add(ci);
            }
            if (s[i].gameObject != _go)
                Destroy(s[i].gameObject);//销毁网格
        }
        // Reuses an existing renderer on _go, or adds one.
        SkinnedMeshRenderer mf = _go.GetComponent<SkinnedMeshRenderer>();
        if (mf == null)
        {
            mf = _go.AddComponent<SkinnedMeshRenderer>();
        }
        //为后面的增加组件
        mf.sharedMesh = new Mesh();
        mf.bones = bones.ToArray();
        // Needs at least one skinned child. With none, mats[0] throws. Only the first material is
        // kept, since the submeshes merge into one.
        mf.materials = new Material[] { mats[0] };
        // useMatrices is false, so the vertices stay in each mesh's own space and no child
        // transforms are baked in.
        mf.sharedMesh.CombineMeshes(ciList.ToArray(), true, false);//网格的合并

    }

}
