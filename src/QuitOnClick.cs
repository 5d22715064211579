using UnityEngine;

//      Quit Game script for button.

public class QuitOnClick : MonoBehaviour
{
    /// <summary>
    /// Has no effect in the editor; only ends a built player.
    /// </summary>
    public void Quit(){
        Application.Quit();
    }
}
