using UnityEngine;

/// <summary>
/// Shows Flash when the shared value is 1 or more and hides it at 0 or less. Checked every frame.
/// </summary>
public class EjecutorFlashDeArmas : MonoBehaviour 
{
	public GameObject Flash;
	public int ValorGraficado = 0;
	public static int ValorRealContextual = 0;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		ValorGraficado = ValorRealContextual;
		if (ValorGraficado >= 1) 
		{
			Flash.SetActive(true);
		}
		if (ValorGraficado <= 0) 
		{
			Flash.SetActive(false);
		}
	}
}
