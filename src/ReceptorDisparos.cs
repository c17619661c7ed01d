/*
 * Survives scene loads and owns the shot total: Start loads it from KeyDisparos, and Update
 * mirrors it to DisparosRealizados and saves it every frame.
 */
using UnityEngine;

public class ReceptorDisparos : MonoBehaviour {

    public int DisparosRealizados;
    public static int DisparosRealizadosReales;
    public string KeyDisparos = "KeyDisparos";

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
    void Start ()
    {

        DisparosRealizadosReales = PlayerPrefs.GetInt(KeyDisparos);

    }

    // Update is called once per frame
    void Update () {

        DisparosRealizados = DisparosRealizadosReales;
        PlayerPrefs.SetInt(KeyDisparos, DisparosRealizadosReales);
    }
}
