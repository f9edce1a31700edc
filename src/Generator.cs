/*
 * Copies the scene-assigned player and UIGame into static fields on Awake.
 */
using UnityEngine;



public class Generator : MonoBehaviour
{

    // Set by the scene.
    public GameObject playerObject;
    public UIGame uiGame;

    public static GameObject player;
    public static UIGame ui;



    void Awake()
    {

        player = playerObject;
        ui = uiGame;

    }

}
