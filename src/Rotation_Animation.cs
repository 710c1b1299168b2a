/*
 * Spins its object about the Z axis by 4 degrees each rendered frame.
 */
using UnityEngine;

//旋转动画
public class Rotation_Animation : MonoBehaviour
{
    void Update()
    {
        transform.eulerAngles += new Vector3(0,0,4);
    }
}
