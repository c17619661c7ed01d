using UnityEngine;
using Xunit;

public class EstadisticasTests : Escena
{
    [Fact]
    public void U1_DisparosDelRifleSeCuentanYSeGuardan()
    {
        Engine.Create<ReceptorDisparos>();
        var grafica = Engine.Create<GraficaDisparos>();
        var efecto = Engine.Prefab<EmisorDisparos>();
        var rifle = Engine.Create<RiflesAssault>(r => r.Efecto = efecto.gameObject);
        rifle.Shooter();
        Engine.Run(1f);
        rifle.Stop();
        Engine.Run(0.1f);
        int disparos = 100 - rifle.Balas;
        Assert.InRange(disparos, 9, 11);
        Assert.Equal("Shots Made: " + disparos, grafica.DisparosText.text);
        Assert.Equal(disparos, PlayerPrefs.GetInt("KeyDisparos"));
    }
}
