using UnityEngine;



public class UIGame : MonoBehaviour
{

    public GameObject resultPanel;



    // Ends the level: shows the result panel, again and again harmlessly.
    public void Complete(bool win, int stars)
    {

        resultPanel.SetActive(true);

    }

}
