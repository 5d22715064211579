using UnityEngine;
using UnityEngine.SceneManagement;

//      Load scene script for buttons

public class LoadSceneOnClick : MonoBehaviour
{
    /// <summary>
    /// sceneIndex must be a scene included in the build settings.
    /// </summary>
    public void LoadByIndex(int sceneIndex){
        SceneManager.LoadScene(sceneIndex);
    }

}
