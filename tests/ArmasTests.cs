using UnityEngine;
using Xunit;

public class ArmasTests : Escena
{
    // Holds fire until one round is spent, then lets go.
    static void UnDisparo(RiflesAssault rifle)
    {
        int antes = rifle.Balas;
        rifle.Shooter();
        for (int i = 0; i < 10 && rifle.Balas == antes; i++) Engine.Frame();
        rifle.Stop();
    }

    [Fact]
    public void W1_RifleDisparaALaCadenciaYDanaLoQueTocaSangre()
    {
        var zombie = Blanco<AIZ>("Sangre", V(0, 0, 10));
        var soldado = zombie.gameObject.AddComponent<HealthAI>();
        var regenerador = zombie.gameObject.AddComponent<Regenerador>();
        var cuerpo = zombie.gameObject.AddComponent<Rigidbody>();
        var rifle = Engine.Create<RiflesAssault>();
        UnDisparo(rifle);
        Assert.Equal(99, rifle.Balas);
        Assert.Equal(new[] { rifle.SonidoDisparo }, rifle.Source.played);
        Assert.Equal(1, Engine.Count("Efecto(Clone)"));
        Assert.Equal(2, Engine.Count("Sangre(Clone)"));
        Assert.Equal(95, zombie.Health);
        Assert.Equal(95, soldado.Health);
        Assert.Equal(50, regenerador.Health);
        Assert.Equal(2f, cuerpo.velocity.z, 3);

        // Held for a second: Cadencia (10) shots.
        zombie.transform.position = V(0, 50, 0);
        rifle.Shooter();
        Engine.Run(1f);
        Assert.InRange(99 - rifle.Balas, 9, 11);

        // A Sangre target with no health component only bleeds.
        Blanco<BoxCollider>("Sangre", V(0, 0, 10));
        rifle.Stop();
        UnDisparo(rifle);
        Assert.Equal(4, Engine.Count("Sangre(Clone)"));
    }

    [Fact]
    public void W1_CadaEtiquetaRecibeSuImpactoYSuDano()
    {
        var rifle = Engine.Create<RiflesAssault>();
        var cabeza = Blanco<AIZ>("Head", V(10, 0, 0));
        var soldado = Blanco<HealthAI>("Soldado", V(-10, 0, 0));
        var carro = Blanco<Carro>("Vehiculo", V(0, 10, 0));
        var dron = Blanco<Dron>("Dron", V(0, -10, 0));
        var caja = Blanco<Destructibles>("Destructibles", V(0, 0, -10));
        foreach (Component blanco in new Component[] { cabeza, soldado, carro, dron, caja })
        {
            Apuntar(rifle.Origen, blanco.transform.position);
            UnDisparo(rifle);
        }
        Engine.Frame();
        Assert.True(cabeza == null);
        Assert.Equal(1, Engine.Count("Muerte(Clone)"));
        Assert.Equal(95, soldado.Health);
        Assert.Equal(95, carro.Health);
        Assert.Equal(95, dron.Health);
        Assert.Equal(95, caja.Health);
        Assert.Equal(3, Engine.Count("Metal(Clone)"));

        // The single shot marks an ammo box with a metal impact.
        var municion = Blanco<BoxCollider>("Municion", V(10, 0, 10));
        Apuntar(rifle.Origen, municion.transform.position);
        rifle.Pistolas();
        Assert.Equal(4, Engine.Count("Metal(Clone)"));
    }

    [Fact]
    public void W2_MunicionTextoColorBotonYCajas()
    {
        var rifle = Engine.Create<RiflesAssault>(r =>
        {
            r.Balas = 3;
            r.PocaMunicion = 5;
        });
        rifle.Shooter();
        Engine.Run(1f);
        Assert.Equal("Ammo:0", rifle.Mun.text);
        Assert.Equal(Color.red, rifle.Mun.color);
        Assert.False(rifle.BotonDisparo.activeSelf);
        rifle.Stop();
        Assert.Equal(rifle.ClipSinBalas, rifle.Source.played[^1]);

        // Only a Municion trigger refills, up to MaximoDeBalas.
        rifle.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Vida", V(0, 50, 0)));
        Assert.Equal(0, rifle.Balas);
        var caja = Blanco<BoxCollider>("Municion", V(0, 50, 0));
        rifle.gameObject.SendMessage("OnTriggerEnter", caja);
        Engine.Frame();
        Assert.Equal("Ammo:50", rifle.Mun.text);
        Assert.Equal(Color.white, rifle.Mun.color);
        Assert.True(rifle.BotonDisparo.activeSelf);
        rifle.gameObject.SendMessage("OnTriggerEnter", caja);
        rifle.gameObject.SendMessage("OnTriggerEnter", caja);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("Ammo:100", rifle.Mun.text);
    }

    [Fact]
    public void W3_EscopetaGastaUnCartuchoYCadaRayoDana()
    {
        var zombie = Blanco<AIZ>("Sangre", V(0, 0, 10));
        var escopeta = Engine.Create<Escopetas>();
        Engine.Frame();
        escopeta.Shoot();
        Assert.Equal(39, escopeta.Balas);
        Assert.Equal(100 - 5 * 15, zombie.Health);
        Assert.Equal(10, Engine.Count("Sangre(Clone)"));
        Assert.Equal(5, Engine.Count("Efecto(Clone)"));

        // A miss spends the round and spawns nothing where it lands.
        zombie.transform.position = V(5, 0, 10);
        escopeta.Shoot();
        Engine.Frame();
        Assert.Equal("Ammo:38", escopeta.Mun.text);
        Assert.Equal(25, zombie.Health);
        Assert.Equal(10, Engine.Count("Sangre(Clone)"));
    }
}
