using UnityEngine;

/// <summary>
/// Lives on the GameManager's object: draws the current screen on each GUI pass and turns the
/// back key into GameManager.isBackKeyPressed.
/// </summary>
public class GUIManager : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameManager.SharedInstance.isBackKeyPressed = true;
        }
    }

    void OnGUI()
    {
        GameStates.RunCurrentState();

        // Only the screen that saw the key acts on it, not the one it opened.
        GameManager.SharedInstance.isBackKeyPressed = false;
    }
}
