using UnityEngine;

/// <summary>
/// Turns the shop display model steadily while it is shown.
/// </summary>
public class shop_GongRotate : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (this.transform.gameObject.active)
        {
            // Scaled by frame time, so it turns 50 degrees per second at any frame rate.
            transform.Rotate(Vector3.down, 50 * Time.deltaTime);
        }
        else
        {
            return;
        }
    }
}
