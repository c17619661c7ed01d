using UnityEngine;
using UnityEngine.UI;

public class Mirilla : MonoBehaviour {

    public Transform MirillaFps;
    RaycastHit Objetivos;
    public float Distancia = 500f;
    public Image Punto;
    public Image Punto2;
    public Image Punto3;
    public GameObject Source;
    public Color ColorNormal = Color.cyan;
    public Color ColorAvistado = Color.red;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only a hit on the "Sangre" tag counts as a target; "Soldado" and "Head" colliders, or a ray
		// that hits nothing, leave the crosshair normal.
		if(Physics.Raycast(MirillaFps.position, MirillaFps.forward, out Objetivos, Distancia) && Objetivos.collider.tag == "Sangre")
        {
            Punto.color = ColorAvistado;
            Punto2.color = ColorAvistado;
            Punto3.color = ColorAvistado;
            // Source is shown only while a target is in the crosshair.
            Source.SetActive(true);
        }
        else
        {
            Punto.color = ColorNormal;
            Punto2.color = ColorNormal;
            Punto3.color = ColorNormal;
            Source.SetActive(false);
        }
	}
}
