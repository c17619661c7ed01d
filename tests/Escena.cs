using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

// The engine and the scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene at time 0.</summary>
public abstract class Escena : System.IDisposable
{
    protected Escena() => Engine.Reset();

    // No script threw while the test ran.
    public void Dispose() => Assert.Equal(0, Engine.Errors);

    protected static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);

    /// <summary>A scene object with a 1x1x1 BoxCollider at that position, tagged.</summary>
    protected static T Blanco<T>(string tag, Vector3 position) where T : Component
        => Engine.Create<T>(c =>
        {
            c.gameObject.tag = tag;
            c.transform.position = position;
            if (!(c is Collider)) c.gameObject.AddComponent<BoxCollider>();
        });

    /// <summary>The player, tagged Player, whose camera carries the low-health image effects.</summary>
    protected static PlayerHealth Jugador(Vector3 position) => Engine.Create<PlayerHealth>(p =>
    {
        p.gameObject.tag = "Player";
        p.transform.position = position;
        p.gameObject.AddComponent<BoxCollider>();
        p.Player = p.transform;
        p.FPS.gameObject.AddComponent<Grayscale>();
        p.FPS.gameObject.AddComponent<BlurOptimized>();
        p.Finalizado.SetActive(false);
    });

    /// <summary>Turns the transform to look at that point.</summary>
    protected static void Apuntar(Transform t, Vector3 punto) => t.rotation = Quaternion.LookRotation(punto - t.position);
}
