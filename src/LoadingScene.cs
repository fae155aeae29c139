using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen between scenes: holds for a moment, then loads the scene of build index
/// SceneNumber, which the caller sets before loading this scene.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene(SceneNumber);
    }
}
