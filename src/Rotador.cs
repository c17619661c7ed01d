/*
 * Steers this object toward a point Distancia above Target while moving it forward along its own
 * facing at Velocidad units per second.
 */
using UnityEngine;

public class Rotador : MonoBehaviour {
    public Transform Target;
    public float Velocidad = 1f;
    public float Distancia = 1f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 TargetDirection = Target.position + new Vector3(0, Distancia, 0) - transform.position;
            Quaternion TargetRotate = Quaternion.LookRotation(TargetDirection);
        Quaternion SmoothRotate = transform.localRotation;
        // Using deltaTime as the blend factor turns a fraction of the remaining angle each frame,
        // so turns are gradual.
        transform.localRotation = Quaternion.Slerp(SmoothRotate, TargetRotate, Time.deltaTime);
        transform.Translate(0, 0, Velocidad * Time.deltaTime);
    }
}
