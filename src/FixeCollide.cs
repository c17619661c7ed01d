/*
 * Destroys the assigned Collider component and Luz one second after Start.
 */
using UnityEngine;

public class FixeCollide : MonoBehaviour
{
    public Collider Colider;
    public GameObject Luz;
    void Start()
    {
        Destroy(Colider, 1);
        Destroy(Luz, 1);
    }
    void Update()
    {
    }
}
