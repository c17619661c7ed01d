/*
 * Survives scene loads and owns the kill record: Start loads it from KeyScore, and Update mirrors
 * it and saves it each frame.
 */
using UnityEngine;

public class ReceptorRecord : MonoBehaviour {

    public int RecordActual;
    public static int RecordReal;
    public string KeyScore = "KeyScore";


    void Awake()
    {
        DontDestroyOnLoad(gameObject);

    }


    void Start ()
    {

        RecordReal = PlayerPrefs.GetInt(KeyScore);
    }
	
	
	void Update () {
        RecordActual = RecordReal;


        PlayerPrefs.SetInt(KeyScore, RecordReal);
	}
}
