/*
 * Checks the mission scripts. Each test hides the objects that a step should later show, drives
 * progress by sending points, destroying targets or sending trigger messages, and then asserts
 * which objects are active. Points go through a static counter and the time scale is global, so
 * tests reset them where a value must start known.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MisionesTests : Escena
{
    [Fact]
    public void M1_PuntosDeMisionActivanElSiguienteObjetivo()
    {
        // The static point counter is reset so that points left by another test do not count
        // toward the maximum.
        PuntosMisionYActivar.PuntosReales = 0;
        var mision = Engine.Create<PuntosMisionYActivar>(m =>
        {
            m.PuntosMaximos = 3;
            m.Indicador.SetActive(false);
            m.Objetivo.SetActive(false);
            m.Trigger.SetActive(false);
        });
        Engine.Create<PuntosMisionEmisor>();
        Engine.Frame();
        // Two frames are run before each check so the emitted point is taken in and applied.
        Engine.Frame();
        Assert.Equal(1, mision.Puntos);
        Assert.False(mision.Objetivo.activeSelf);
        // A second emitter with 2 points brings the total to 3, which reaches PuntosMaximos and
        // shows the indicator, the objective and the trigger while hiding the old objective.
        Engine.Create<PuntosMisionEmisor>(e => e.Punto = 2);
        Engine.Frame();
        Engine.Frame();
        Assert.True(mision.Indicador.activeSelf && mision.Objetivo.activeSelf && mision.Trigger.activeSelf);
        Assert.False(mision.ObjetivoAntiguo.activeSelf);
    }

    [Fact]
    public void M2_DestruirLosObjetivosAvanzaLaMision()
    {
        var once = Engine.Create<PuntosMisionOnce>(m =>
        {
            m.PuntosMaximos = 2;
            m.Objetivo.SetActive(false);
        });
        var simple = Engine.Create<AlDestruirSimple>(m => m.ObjetivoActualizado.SetActive(false));
        var objetivos = Engine.Create<AlDestruirObjetivos>(m =>
        {
            m.ObjetoActivado.SetActive(false);
            // The one-element arrays are replaced with pairs, so the mission only completes after
            // both targets and their colliders are handled.
            m.Objetivos = new[] { m.Objetivos[0], new GameObject("Objetivo2") };
            m.Colliders = new[] { m.Colliders[0], new GameObject("Collider2") };
            m.Indicadores = new[] { new GameObject("Indicador1"), new GameObject("Indicador2") };
            foreach (var indicador in m.Indicadores) indicador.SetActive(false);
        });
        Engine.Frame();
        Assert.False(once.Objetivo.activeSelf || simple.ObjetivoActualizado.activeSelf || objetivos.ObjetoActivado.activeSelf);

        Object.Destroy(once.Objetivo1);
        Object.Destroy(objetivos.Objetivos[0]);
        // After the first destroyed target, both missions show the old objective again but not the
        // new one, since only one of their two targets is gone.
        Engine.Run(0.5f);
        Assert.True(once.ObjetivoAntiguo.activeSelf && !once.Objetivo.activeSelf);
        Assert.True(objetivos.ObjetivoAntiguo.activeSelf && !objetivos.ObjetoActivado.activeSelf);
        Object.Destroy(once.Objetivo2);
        Object.Destroy(simple.ObjetoQueSeDestrulle);
        Object.Destroy(objetivos.Objetivos[1]);
        Engine.Frame();
        Engine.Frame();
        Assert.True(once.Objetivo.activeSelf && once.Indicador.activeSelf && once.Trigger.activeSelf);
        Assert.False(once.ObjetivoAntiguo.activeSelf);
        Assert.True(simple.ObjetivoActualizado.activeSelf && !simple.ObjetivoAntiguo.activeSelf);
        Assert.True(objetivos.ObjetoActivado.activeSelf && objetivos.Trigger.activeSelf);
        Assert.True(objetivos.Indicadores[0].activeSelf && objetivos.Indicadores[1].activeSelf);
        Assert.False(objetivos.ObjetivoAntiguo.activeSelf);
        // Both colliders, including the added one, are expected to be destroyed when the mission
        // completes.
        Assert.True(objetivos.Colliders[0] == null && objetivos.Colliders[1] == null);
    }

    [Fact]
    public void M3_PuntoDeInteraccion()
    {
        var punto = Engine.Create<ActivarUIYAccionar>(a =>
        {
            // An AudioSource is added before Aplicar runs, because the sound is played through it
            // and checked at the end.
            a.gameObject.AddComponent<AudioSource>();
            a.UI.SetActive(false);
            a.ObjetivoSiguiente.SetActive(false);
        });
        // A collider made with Zombie instead of Player must not show the prompt.
        punto.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Zombie", V(0, 50, 0)));
        Assert.False(punto.UI.activeSelf);
        var jugador = Blanco<BoxCollider>("Player", V(0, 50, 0));
        punto.gameObject.SendMessage("OnTriggerEnter", jugador);
        Assert.True(punto.UI.activeSelf);
        punto.gameObject.SendMessage("OnTriggerExit", jugador);
        Assert.False(punto.UI.activeSelf);
        punto.gameObject.SendMessage("OnTriggerEnter", jugador);
        // The player enters again first so that Aplicar runs while the prompt is showing.
        punto.Aplicar();
        Assert.False(punto.UI.activeSelf || punto.ObjetoAQuitar.activeSelf || punto.ObjetivoActual.activeSelf);
        Assert.True(punto.ObjetivoSiguiente.activeSelf && punto.IndicadorAparecido.activeSelf);
        Assert.False(punto.ColisionTrigger.enabled);
        // The recorded list must hold exactly one play of Sonido.
        Assert.Equal(new[] { punto.Sonido }, punto.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void M4_SalidaDelNivel()
    {
        var jugador = Blanco<BoxCollider>("Player", V(0, 50, 0));
        var salida = Engine.Create<PasarDeNivel>(p =>
        {
            p.Nivel = "Nivel2";
            p.PasandoDeNivel.SetActive(false);
        });
        // With its Mision hidden, this component leaves the time scale at 1, which the next
        // assertion checks.
        Engine.Create<FixMisionCumplida>(f => f.Mision.SetActive(false));
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        // After 120 frames of staying in the exit, the level change has started: the HUD, pause
        // and music are hidden, the scale is 0.5 and Tiempo is about 1. The active scene name is
        // still empty, so no level has loaded yet.
        for (int i = 0; i < 120; i++)
        {
            salida.gameObject.SendMessage("OnTriggerStay", jugador);
            Engine.Frame();
        }
        Assert.False(salida.HUD.gameObject.activeSelf || salida.Pausa.gameObject.activeSelf || salida.Musica.activeSelf);
        Assert.True(salida.PasandoDeNivel.activeSelf && salida.Anim.GetBool("Trigger"));
        Assert.Equal(0.5f, Time.timeScale);
        Assert.InRange(salida.Tiempo, 0.9f, 1.1f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        // A further 121 frames of staying are needed before Nivel2 loads.
        for (int i = 0; i < 121; i++)
        {
            salida.gameObject.SendMessage("OnTriggerStay", jugador);
            Engine.Frame();
        }
        Assert.Equal("Nivel2", SceneManager.GetActiveScene().name);

        Time.timeScale = 1f;
        // With the default Mision, the component drops the scale from 1 to 0.5 after one frame.
        Engine.Create<FixMisionCumplida>();
        Engine.Frame();
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void M5_CinematicaYEscalaDeTiempo()
    {
        Engine.Create<EleccionEscalaDeTiempo>(e => e.Escala = 0.5f);
        var cine = Engine.Create<CienemaFPS>(c =>
        {
            c.Tiempo = 1f;
            c.Fps.enabled = false;
        });
        // At a scale of 0.5, a cinematic of 1 is expected to end between 1.9 and 2.1 of run time,
        // which brackets 1 divided by 0.5.
        Engine.Run(1.9f);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(cine.Fps.enabled);
        Engine.Run(0.2f);
        Assert.True(cine.Fps.enabled);
        // When the cinematic ends, the player view is turned on and the cinematic camera is turned
        // off.
        Assert.False(cine.Camera.enabled);
    }
}
