/*
 * PostPorcesado stores the toggle state as 1 or 0 in ReceptorAntiAliasing.Valor, which is saved
 * and passed on to Ejecutor to switch the post effects.
 */
using UnityEngine;
using UnityEngine.UI;

public class Optimizer : MonoBehaviour {

    public Toggle Togle;
    public int Valor;

    void Awake()
    {

    }
    void Start () {
		
	}
	

	void Update () {
       
    }

    public void PostPorcesado()
    {
        if(Togle.isOn)
        {
            ReceptorAntiAliasing.Valor = 1;
            Debug.Log(Valor);
        }

        if (!Togle.isOn)
        {
            ReceptorAntiAliasing.Valor = 0;
            Debug.Log(Valor);
        }
       
    }

	
}
