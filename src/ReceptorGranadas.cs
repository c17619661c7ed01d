using UnityEngine;

/// <summary>
/// Persistent owner of the grenade total, saved under KeyGranadas every frame.
/// </summary>
public class ReceptorGranadas : MonoBehaviour {

	public int GranadasUsadas;
    public static int GranadasUsadasReales;
	public string KeyGranadas = "KeyGranadas";

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	void Start () {

		GranadasUsadasReales = PlayerPrefs.GetInt(KeyGranadas);
		
	}
	
	void Update () {

		GranadasUsadas = GranadasUsadasReales;
	
		PlayerPrefs.SetInt(KeyGranadas, GranadasUsadasReales);
	}
}
