/*
 * Each click hides every environment object, then shows only the next one in the cycle.
 */
using UnityEngine;

public class ChangeEnviroment : MonoBehaviour
{
    public GameObject[] Enviroments;

    private int currentIndex;


    public void OnClick()
    {
        // Wraps after four steps to index 0, so the first click shows index 1.
        currentIndex = (currentIndex + 1)%4;

        foreach (var template in Enviroments)
        {
            template.SetActive(false);
        }

        Enviroments[currentIndex].SetActive(true);
    }
}
