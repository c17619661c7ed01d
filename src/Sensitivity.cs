using UnityEngine;

/// <summary>
/// Look sensitivity chosen with the slider (Emisior writes it, HUDAnim reads it); 1 is the slider's
/// middle step.
/// </summary>
public class Sensitivity : MonoBehaviour {

    public static float Caption = 1f;
}
