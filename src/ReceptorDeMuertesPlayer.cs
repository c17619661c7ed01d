/*
 * Survives scene loads and owns the player death total: Start loads it from KeyMuertesPlayer, and
 * Update mirrors it and saves it each frame.
 */
using UnityEngine;

public class ReceptorDeMuertesPlayer : MonoBehaviour {


    public int MuertesPlayer;
    public static int MuertesPlayerReales;
    public string KeyMuertesPlayer = "KeyMuertesPlayer";

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
    void Start ()
    {
        MuertesPlayerReales = PlayerPrefs.GetInt(KeyMuertesPlayer);
	}
	
	void Update ()
    {
        MuertesPlayer = MuertesPlayerReales;
        PlayerPrefs.SetInt(KeyMuertesPlayer, MuertesPlayerReales);
    }
}
