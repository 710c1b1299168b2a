/*
 * Does nothing at present: both Start and Update are empty.
 */
using UnityEngine;

public class PlayerCombine : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
