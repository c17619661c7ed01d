using UnityEngine;

/// <summary>
/// Loads and saves the grenade total; unlike the other receptors it is not marked
/// DontDestroyOnLoad.
/// </summary>
public class ReceptorGranadas : MonoBehaviour {

	public int GranadasUsadas;
    public static int GranadasUsadasReales;
	public string KeyGranadas = "KeyGranadas";

	void Awake () {

	}
	void Start () {

		GranadasUsadasReales = PlayerPrefs.GetInt(KeyGranadas);
		
	}
	
	void Update () {

		GranadasUsadas = GranadasUsadasReales;
	
		PlayerPrefs.SetInt(KeyGranadas, GranadasUsadasReales);
	}
}
