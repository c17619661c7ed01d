/*
 * Checks the menu scripts through the shared Engine helper. Each test sets static values or
 * PlayerPrefs first, creates the components, runs Engine.Frame where startup or per-frame work has
 * to happen, and then asserts on the visible objects, Unity settings or scene. Static fields and
 * PlayerPrefs carry state between components, so the order of the steps in each test matters.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenusTests : Escena
{
    [Fact]
    public void U2_LogrosPorNivelesDeBajasDisparosYGranadas()
    {
        // These static values are set before Logros is created so that it reads them when it
        // starts.
        ReceptorRecord.RecordReal = 12000;
        ReceptorDisparos.DisparosRealizadosReales = 2500;
        ReceptorGranadas.GranadasUsadasReales = 99;
        var logros = Engine.Create<Logros>();
        Engine.Frame();
        // With a record of 12000, the first two kill achievements are shown and the third is not,
        // and only the third lock stays visible.
        Assert.Equal(new[] { true, true, false, false, false, true },
            new[] { logros.Slayer1.activeSelf, logros.Slayer2.activeSelf, logros.Slayer3.activeSelf, logros.SLock1.activeSelf, logros.SLock2.activeSelf, logros.SLock3.activeSelf });
        // With 2500 shots, the first shooting tier unlocks but the second does not; with 99
        // grenades, the grenade achievement stays locked.
        Assert.True(logros.Mad1.activeSelf && !logros.Mad2.activeSelf && !logros.MLock1.activeSelf);
        Assert.True(!logros.ILove1.activeSelf && logros.ILock1.activeSelf);
    }

    [Fact]
    public void U3_Dificultad()
    {
        // The shared static is reset first, because another test may have left a different
        // difficulty in it.
        ReceptorDif.EstadoReal = 0;
        var receptor = Engine.Create<ReceptorDif>();
        var emisor = Engine.Create<EmisiorDif>();
        Engine.Frame();
        // A stored 0 is expected to show up as 1, the same value that Normal sets.
        Assert.Equal(1, receptor.Estado);
        emisor.Hard();
        Engine.Frame();
        Assert.Equal(2, receptor.Estado);
        // Back in the menu scene another receptor starts and keeps the choice.
        var otro = Engine.Create<ReceptorDif>();
        Engine.Frame();
        Assert.Equal(2, otro.Estado);
        // ImPro and Normal go through the first receptor as well, giving 3 and then 1.
        emisor.ImPro();
        Engine.Frame();
        Assert.Equal(3, receptor.Estado);
        emisor.Normal();
        Engine.Frame();
        Assert.Equal(1, receptor.Estado);
    }

    [Fact]
    public void U4_CalidadSombrasYReflejos()
    {
        var graficos = Engine.Create<Graficos>();
        graficos.Ultra();
        // Each quality button is checked against its level index: Ultra 5, High 4, Medium 3 and
        // Low 0.
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Assert.Equal(LightShadows.Soft, Engine.Create<SombraDeLuces>().Luz.shadows);
        // The intensity is set to 0.3 during setup, so reading 1 shows that the component itself
        // applies the Ultra value when it starts.
        var hdr = Engine.Create<HDR>(h => h.Hdr.intensity = 0.3f);
        Assert.Equal(1f, hdr.Hdr.intensity);
        graficos.High();
        Assert.Equal(4, QualitySettings.GetQualityLevel());
        graficos.Medium();
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        // The light starts with soft shadows, so None shows that Medium turns shadows off on new
        // lights.
        Assert.Equal(LightShadows.None, Engine.Create<SombraDeLuces>(s => s.Luz.shadows = LightShadows.Soft).Luz.shadows);
        graficos.Low();
        // The HDR object already exists, so its intensity only follows the Low change after a
        // frame.
        Engine.Frame();
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.Equal(0f, hdr.Hdr.intensity);
    }

    [Fact]
    public void U5_PostProcesadoSeGuardaYSeAplica()
    {
        // The stored flag is set before the components are created, so they start with
        // post-processing on.
        PlayerPrefs.SetInt("KeyUltraPC", 1);
        Engine.Create<ReceptorAntiAliasing>();
        var ejecutor = Engine.Create<Ejecutor>();
        var ultra = Engine.Create<UltraPC>();
        var optimizer = Engine.Create<Optimizer>();
        Engine.Frame();
        Assert.True(ejecutor.Bloom.enabled && ejecutor.vignette.enabled && ultra.TogleUltraPC.isOn);
        optimizer.Togle.isOn = false;
        // Turning the toggle off alone is not enough; PostPorcesado stores 0 and turns off bloom,
        // vignette and the Ultra toggle on the next frame.
        optimizer.PostPorcesado();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("KeyUltraPC"));
        Assert.False(ejecutor.Bloom.enabled || ejecutor.vignette.enabled || ultra.TogleUltraPC.isOn);
    }

    [Fact]
    public void U6_CargaDeEscenasConservaLosReceptores()
    {
        var receptor = Engine.Create<ReceptorDisparos>();
        Engine.Create<ReceptorGranadas>();
        var grafica = Engine.Create<GraficaDisparos>();
        Engine.Create<CargarEscenas>(c => c.Escena = "Menu").Cargar();
        Engine.Frame();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        // Unity's null comparison shows that the chart was destroyed by the scene change while the
        // receptor was kept.
        Assert.True(receptor != null && grafica == null);
        // Fixed is expected to load a scene just as Cargar does.
        Engine.Create<CargarEscenas>(c => c.Escena = "Nivel1").Fixed();
        Engine.Frame();
        Assert.Equal("Nivel1", SceneManager.GetActiveScene().name);

        // Grenades thrown in the level are kept for the menu loaded back.
        for (int i = 0; i < 3; i++) Engine.Create<EmisorGranadas>();
        Engine.Frame();
        Engine.Create<CargarEscenas>(c => c.Escena = "Menu").Cargar();
        Engine.Frame();
        Engine.Create<ReceptorGranadas>();
        var granadas = Engine.Create<GraficaGranadas>();
        Engine.Frame();
        // The three emitters from the level are counted when the receptors start again in the
        // menu.
        Assert.Equal(3, PlayerPrefs.GetInt("KeyGranadas"));
        Assert.Equal("Granades Used: 3", granadas.TextGranadasUsadas.text);
    }

    [Fact]
    public void U7_Pausa()
    {
        var pausa = Engine.Create<Pausa>(p => p.Menu.enabled = false);
        pausa.Pausado();
        Assert.True(!pausa.PAD.enabled && pausa.Menu.enabled);
        // The scale is forced back to 1 while paused, and 0 after one frame shows that pausing
        // keeps the scale at 0 every frame.
        Time.timeScale = 1f;
        Engine.Frame();
        Assert.Equal(0f, Time.timeScale);
        pausa.Continuar();
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(pausa.PAD.enabled && !pausa.Menu.enabled);
    }

    [Fact]
    public void U8_EnlacesYSalir()
    {
        var enlaces = Engine.Create<Enlaces>();
        var direcciones = new HashSet<string>();
        // Each of the six buttons must open an https address, and the set must end with six
        // entries, so no two buttons share an address.
        foreach (var boton in new System.Action[] { enlaces.Grupo, enlaces.Galeria, enlaces.MasJuegos, enlaces.Donar, enlaces.Comenzar, enlaces.Afterlife })
        {
            boton();
            Assert.StartsWith("https://", Application.openedURL);
            direcciones.Add(Application.openedURL);
        }
        Assert.Equal(6, direcciones.Count);
        Assert.False(Application.quitted);
        enlaces.Salir();
        Assert.True(Application.quitted);
        Engine.Reset();
        // The quit button on the graphics menu is checked on its own after the reset.
        Engine.Create<Graficos>().Quits();
        Assert.True(Application.quitted);
    }

    [Fact]
    public void U9_InformacionDelDispositivo()
    {
        var info = Engine.Create<SistemaDeDispositivo>();
        Engine.Frame();
        // The expected texts are built from the same runtime and environment calls, so the test
        // holds on any machine; the device type and HDR lines are fixed values.
        Assert.Equal("Operating System: " + RuntimeInformation.OSDescription, info.Sistema.text);
        Assert.Equal("Name: " + System.Environment.MachineName, info.Nombre.text);
        Assert.Equal("Cores: " + System.Environment.ProcessorCount, info.Nucleos.text);
        Assert.Equal("Device Type: Desktop", info.TipoDeDispositivo.text);
        Assert.Equal("Support HDR: False", info.HDR.text);
    }

    [Fact]
    public void U10_CopiaNoGenuina()
    {
        var genuina = Engine.Create<Genuina>();
        Engine.Frame();
        // After one frame, the loading object and the scripts are gone and the screen is 180 by
        // 120.
        Assert.True(genuina.LoadingLevel == null && genuina.Scripts == null);
        Assert.Equal(180, Screen.width);
        Assert.Equal(120, Screen.height);
    }
}
