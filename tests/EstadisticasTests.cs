/*
 * Checks the statistic counters: rifle shots, grenades thrown, zombies killed and player deaths
 * each reach their on-screen text and their PlayerPrefs key, and a fresh set of receptors loads
 * the saved totals back. Counts come from emitter prefabs spawned by the rifle, the grenade, the
 * zombie and the player, so receptors and displays are created before those events.
 */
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
        // The rifle's Efecto is the shot emitter, so each shot spawns one count.
        var rifle = Engine.Create<RiflesAssault>(r => r.Efecto = efecto.gameObject);
        rifle.Shooter();
        Engine.Run(1f);
        rifle.Stop();
        // A further 0.1 seconds lets the last counts reach the text and the key.
        Engine.Run(0.1f);
        int disparos = 100 - rifle.Balas;
        Assert.InRange(disparos, 9, 11);
        Assert.Equal("Shots Made: " + disparos, grafica.DisparosText.text);
        Assert.Equal(disparos, PlayerPrefs.GetInt("KeyDisparos"));
    }

    [Fact]
    public void U1_GranadasBajasYMuertesSeCuentanSeGuardanYSeCarganDeNuevo()
    {
        var receptores = new Component[] { Engine.Create<ReceptorGranadas>(), Engine.Create<ReceptorRecord>(), Engine.Create<ReceptorDeMuertesPlayer>() };
        var granadas = Engine.Create<GraficaGranadas>();
        var record = Engine.Create<RecordEnMenu>();
        var muertes = Engine.Create<GraficaMuertesPlayer>();
        Engine.Frame();

        // A grenade thrown, a zombie killed, the player dead: each spawned emitter counts one.
        var lanzador = Engine.Create<Granadas>(g =>
        {
            // A grenade prefab carrying the grenade emitter, with one grenade to throw.
            g.Granada = Engine.Prefab<Rigidbody>(r => r.gameObject.AddComponent<EmisorGranadas>());
            g.TotalDeGranadas = 1;
        });
        var zombie = Engine.Create<AIZ>(z => z.Muerte = Engine.Prefab<EmisorRecord>().gameObject);
        var jugador = Jugador(V(0, 0, 0));
        jugador.ER = Engine.Prefab<EmisorDeMuertesPlayer>().gameObject;
        lanzador.Granadass();
        zombie.TakeDamage(100);
        jugador.TakeDamage(100);
        // Two frames let the emitters be counted and the texts refresh.
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("Granades Used: 1", granadas.TextGranadasUsadas.text);
        Assert.Equal("Total Kills: 1", record.RT.text);
        Assert.Equal("You have died: 1", muertes.Conteo.text);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("KeyGranadas"), PlayerPrefs.GetInt("KeyScore"), PlayerPrefs.GetInt("KeyMuertesPlayer") });

        // The next session's receptors load the saved totals.
        foreach (var r in receptores) Object.Destroy(r.gameObject);
        Engine.Frame();
        // The static totals are zeroed so only a load from PlayerPrefs can bring them back to 1.
        ReceptorGranadas.GranadasUsadasReales = ReceptorRecord.RecordReal = ReceptorDeMuertesPlayer.MuertesPlayerReales = 0;
        Engine.Create<ReceptorGranadas>();
        Engine.Create<ReceptorRecord>();
        Engine.Create<ReceptorDeMuertesPlayer>();
        Engine.Frame();
        Assert.Equal(new[] { 1, 1, 1 }, new[] { ReceptorGranadas.GranadasUsadasReales, ReceptorRecord.RecordReal, ReceptorDeMuertesPlayer.MuertesPlayerReales });
        // EstadisticaZ shows the saved kill total.
        Assert.Equal("Total Zombie Killed: 1", Engine.Create<EstadisticaZ>().Read.text);
    }
}
