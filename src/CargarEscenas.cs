/*
 * Starts loading the scene named by Escena asynchronously; Cargar and Fixed both do exactly this.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CargarEscenas : MonoBehaviour {

    public string Escena;

  public void Cargar()
    {
        SceneManager.LoadSceneAsync(Escena);

    }

    public void Fixed()
    {
        SceneManager.LoadSceneAsync(Escena);
    }

}
