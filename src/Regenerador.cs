using UnityEngine;

/// <summary>
/// Health that regains Regeneracion points a second up to its starting value; at zero the object
/// is destroyed.
/// </summary>
public class Regenerador : MonoBehaviour {

    public float Health = 100f;
    public float Regeneracion = 5f;
    private float HealthMaximo;

    void Awake () {
        HealthMaximo = Health;
    }

    void Update () {
        if (Health < HealthMaximo)
        {
            Health = Health + Regeneracion * Time.deltaTime;
        }
        if (Health >= HealthMaximo)
        {
            Health = HealthMaximo;
        }
    }

    public void TakDamage(float Amount)
    {
        Health = Health - Amount;
        if (Health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
