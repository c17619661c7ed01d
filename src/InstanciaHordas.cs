/*
 * Counts TiempoDeInstancia down in game time and, once it reaches zero, destroys the five
 * EnemyManager components (not their GameObjects) every frame from then on.
 */
using UnityEngine;
using CompleteProject;

public class InstanciaHordas : MonoBehaviour {
    public EnemyManager Z1, Z2, Z3, Z4, Army;
    public float TiempoDeInstancia = 4f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

        TiempoDeInstancia -= 1 * Time.deltaTime;
        if(TiempoDeInstancia <= 0)
        {
            TiempoDeInstancia = 0;
        }

        if (TiempoDeInstancia <= 0)
        {
            Destroy(Z1);
            Destroy(Z2);
            Destroy(Z3);
            Destroy(Z4);
            Destroy(Army);
        }
	}
}
