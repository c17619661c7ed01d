using UnityEngine;
using Xunit;

public class ArmasTests : Escena
{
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
