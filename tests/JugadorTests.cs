/*
 * Checks the player: damage, low-health effects, pickups and death; the low-pass filter tied to
 * health; the HUD actions; the stepped sensitivity slider; the flashlight; and the effects spawned
 * on contact. Jugador builds the tagged player with its camera filters, then damage, triggers and
 * time steps drive each check.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class JugadorTests : Escena
{
    [Fact]
    public void P1_SaludEfectosRecogidasYMuerte()
    {
        var jugador = Jugador(V(0, 0, 0));
        var camara = jugador.FPS.gameObject;
        jugador.TakeDamage(60);
        Engine.Frame();
        // 60 off 100 shows 40 on the slider; Blood.HP reads 10 and the blood effect is still off.
        Assert.Equal(40, jugador.HealthString.value, 3);
        Assert.Equal(10, jugador.Blood.HP);
        Assert.False(jugador.ControllerBlood.IsPlaying);
        jugador.TakeDamage(25);
        Engine.Frame();
        // At 15 health the blood effect, its sound and both camera filters come on.
        Assert.True(jugador.ControllerBlood.IsPlaying && jugador.AudioEfecto.activeSelf);
        Assert.True(camara.GetComponent<Grayscale>().enabled && camara.GetComponent<BlurOptimized>().enabled);
        Assert.InRange(PlayerHealth.HealthActual, 15f, 15.1f);

        // Another tag heals nothing; Vida adds 40, Vida+ six a second of regeneration.
        float antes = jugador.Heatlh;
        jugador.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Municion", V(0, 50, 0)));
        Assert.Equal(antes, jugador.Heatlh);
        // Vida adds 40: 15 + 40 = 55.
        jugador.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Vida", V(0, 50, 0)));
        Engine.Frame();
        Assert.InRange(jugador.Heatlh, 55f, 55.1f);
        // Back above the low-health mark, the blood and camera effects clear.
        Assert.Equal(100, jugador.Blood.HP);
        Assert.False(jugador.ControllerBlood.IsPlaying || camara.GetComponent<Grayscale>().enabled);
        jugador.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Vida+", V(0, 50, 0)));
        Engine.Run(1f);
        // One second of Vida+ lifts health to about 62.
        Assert.InRange(jugador.Heatlh, 61.9f, 62.2f);

        // A drop just below zero kills, though regeneration would lift it back.
        jugador.TakeDamage(jugador.Heatlh + 0.01f);
        Engine.Frame();
        Assert.True(jugador == null);
        // Death spawns one ER and one Camara clone, turns the HUD, pause and interaction off,
        // shows Finalizado and hides music and Dual.
        Assert.Equal(1, Engine.Count("ER(Clone)"));
        Assert.Equal(1, Engine.Count("Camara(Clone)"));
        Assert.False(jugador.HUD.enabled || jugador.Pausa.enabled || jugador.Interaccion.enabled);
        Assert.True(jugador.Finalizado.activeSelf);
        Assert.False(jugador.MusicaOAmbiente.activeSelf || jugador.Dual.activeSelf);
    }

    [Fact]
    public void P2_FiltroDePasoBajoConPocaSalud()
    {
        var jugador = Jugador(V(0, 0, 0));
        var filtros = Engine.Create<FiltrosDeLowpas>(f => f.gameObject.AddComponent<AudioLowPassFilter>());
        var arreglo = Engine.Create<ArregloPlayerHealth>();
        var filtro = filtros.GetComponent<AudioLowPassFilter>();
        Engine.Frame();
        // The filter's cutoff is 500, and it starts off at full health.
        Assert.Equal(500, filtro.cutoffFrequency);
        Assert.False(filtro.enabled || arreglo.Filtro.enabled);
        // 85 off 100 leaves 15, which turns both filters on; a Vida pickup then turns them off.
        jugador.TakeDamage(85);
        Engine.Frame();
        Assert.True(filtro.enabled && arreglo.Filtro.enabled);
        jugador.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Vida", V(0, 50, 0)));
        Engine.Frame();
        Assert.False(filtro.enabled || arreglo.Filtro.enabled);
    }

    [Fact]
    public void P3_AccionesDelJugador()
    {
        // Caption is static; 1.5 lets the restore after aiming be checked.
        Sensitivity.Caption = 1.5f;
        var hud = Engine.Create<HUDAnim>(h =>
        {
            h.gameObject.AddComponent<AudioSource>();
            h.RunSound.SetActive(false);
        });
        var mirada = hud.Controller.m_MouseLook;
        hud.Run();
        Assert.True(hud.Anim.GetBool("Run") && hud.AutoRun.enabled && hud.RunSound.activeSelf);
        hud.AimTogle.isOn = true;
        // While running, the aim toggle is switched back off by the next frame.
        Engine.Frame();
        Assert.False(hud.AimTogle.isOn);
        hud.Stop();
        Assert.True(hud.Anim.GetBool("Idle") && !hud.AutoRun.enabled && !hud.RunSound.activeSelf);

        hud.AimTogle.isOn = true;
        hud.Apuntar();
        Engine.Frame();
        // Aiming halves time, hides Uno and Cuatro, lowers X sensitivity to 0.2 and shows the
        // second fire button.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(hud.Uno.enabled || hud.Cuatro.enabled);
        Assert.Equal(0.2f, mirada.XSensitivity);
        Assert.True(hud.BotonDisparo2.activeSelf);
        hud.AimTogle.isOn = false;
        hud.Apuntar();
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(hud.Dos.enabled);
        // Leaving aim restores time and sets sensitivity back to Caption, 1.5.
        Assert.Equal(1.5f, mirada.YSensitivity);

        hud.Golpeo();
        Assert.True(hud.Anim.GetBool("Golpe"));
        // The punch sets Golpe and plays ClipDeGolpe once.
        Assert.Equal(new[] { hud.ClipDeGolpe }, hud.GetComponent<AudioSource>().played);
        hud.StopGolpeo();
        Assert.False(hud.Anim.GetBool("Golpe"));

        // Only an Explosion trigger knocks the player down, for TiempoDeExplosion seconds.
        hud.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Sangre", V(0, 50, 0)));
        Assert.False(hud.Anim.GetBool("Explosion"));
        hud.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Explosion", V(0, 50, 0)));
        Assert.True(hud.Anim.GetBool("Explosion") && !hud.AutoRun.enabled);
        // The knock-down lasts between 1.9 and 2.1 seconds, then the player is back to Idle.
        Engine.Run(1.9f);
        Assert.True(hud.Anim.GetBool("Explosion"));
        Engine.Run(0.2f);
        Assert.True(hud.Anim.GetBool("Idle") && !hud.Anim.GetBool("Explosion"));
    }

    [Fact]
    public void P4_SensibilidadPorPasosDelDeslizador()
    {
        var emisor = Engine.Create<Emisior>(e => e.Sliders.value = 7);
        Engine.Frame();
        // A slider value of 7 gives Caption 2; a value of 1 gives 0.4.
        Assert.Equal(2f, Sensitivity.Caption);
        emisor.Sliders.value = 1;
        emisor.Evaluando();
        Assert.Equal(0.4f, Sensitivity.Caption);
        emisor.Sliders.value = 3.5f;
        emisor.Evaluando();
        Engine.Frame();
        // 3.5 leaves Caption at 0.4, even after a frame.
        Assert.Equal(0.4f, Sensitivity.Caption);
    }

    [Fact]
    public void P5_LinternaSigueElInterruptor()
    {
        var linterna = Engine.Create<Linterna>();
        linterna.Encender();
        // The light follows the toggle only when Encender is called.
        Assert.False(linterna.FlahsLight.enabled);
        linterna.Togle.isOn = true;
        linterna.Encender();
        Assert.True(linterna.FlahsLight.enabled);
    }

    [Fact]
    public void P6_EfectosAlContacto()
    {
        var suelo = Blanco<BoxCollider>("Terreno", V(0, 50, 0));
        var otro = Blanco<BoxCollider>("Agua", V(0, 60, 0));
        var pasos = Engine.Create<FoostStepAI>();
        var polvo = Engine.Create<InstanciaEnColision>(i => i.gameObject.AddComponent<AudioSource>());
        var mano = Engine.Create<IntanciaSangreCollider>(s =>
        {
            s.Tags = "Sangre";
            // The blood prefab is tagged Gota so its copy can be found.
            s.Blood = Engine.Prefab("Blood");
            s.Blood.tag = "Gota";
            s.Hand.position = V(1, 2, 3);
        });
        var efecto = Engine.Create<EffectComplement>();
        var fijo = Engine.Create<FixeCollide>(f => f.Colider = f.gameObject.AddComponent<BoxCollider>());
        foreach (Component c in new Component[] { pasos, polvo, mano })
            c.gameObject.SendMessage("OnTriggerEnter", otro);
        // An Agua touch makes no step sound, no dust and no blood.
        Assert.Empty(pasos.Source.played);
        Assert.Equal(0, Engine.Count("Particula(Clone)"));
        Assert.Null(GameObject.FindWithTag("Gota"));

        pasos.gameObject.SendMessage("OnTriggerEnter", suelo);
        polvo.gameObject.SendMessage("OnTriggerEnter", suelo);
        mano.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Sangre", V(0, 70, 0)));
        efecto.gameObject.SendMessage("OnTriggerEnter", otro);
        // Terreno plays the Tierra step and one dust particle with its sound.
        Assert.Equal(new[] { pasos.Tierra }, pasos.Source.played);
        Assert.Equal(1, Engine.Count("Particula(Clone)"));
        Assert.Equal(new[] { polvo.Clip }, polvo.GetComponent<AudioSource>().played);
        // The blood appears at the Hand position, z 3.
        Assert.Equal(3f, GameObject.FindWithTag("Gota").transform.position.z);
        Engine.Run(0.9f);
        // The effect is gone within 0.9 seconds.
        Assert.True(efecto.Effect == null);
        Assert.False(fijo.Colider == null || fijo.Luz == null);
        Engine.Run(0.2f);
        // FixeCollide removes its collider and light between 0.9 and 1.1 seconds after it was
        // created.
        Assert.True(fijo.Colider == null && fijo.Luz == null);
        Assert.Null(fijo.GetComponent<Collider>());
    }
}
