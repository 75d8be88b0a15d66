using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class LogoManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Starts loading the main scene as soon as the logo scene begins.
        SceneManager.LoadSceneAsync("MainScene");
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void AniLogo()
    {
    }

    void LoadScene()
    {
        SceneManager.LoadSceneAsync("MainScene");
    }
}
