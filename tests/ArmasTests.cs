/*
 * Exercises the weapon scripts against the in-memory engine: the rifle, shotgun and pistol firing,
 * grenades, the punch, weapon choice, the crosshair, the weapon animation and the muzzle-flash
 * setting. Each test inherits Escena, so it starts from an empty scene at time 0 and fails at the
 * end if any script threw. Targets are tagged boxes placed with Blanco, weapons come from
 * Engine.Create, and time moves only through Engine.Frame and Engine.Run, so each assertion reads
 * state after a known number of frames or seconds. Spawned effects are counted by their clone
 * names through Engine.Count.
 */
using UnityEngine;
using Xunit;

public class ArmasTests : Escena
{
    // Holds fire until one round is spent, then lets go.
    static void UnDisparo(RiflesAssault rifle)
    {
        // The round count before firing lets the loop tell when a shot has actually gone out.
        int antes = rifle.Balas;
        rifle.Shooter();
        // Waits at most 10 frames for Balas to change, so a rifle that never fires cannot hang the
        // test.
        for (int i = 0; i < 10 && rifle.Balas == antes; i++) Engine.Frame();
        // Releasing right after the change stops the held trigger from firing again in later
        // frames, so one call spends one round.
        rifle.Stop();
    }

    [Fact]
    public void W1_RifleDisparaALaCadenciaYDanaLoQueTocaSangre()
    {
        // Tagged Sangre and placed 10 units along +z, in the line of the new rifle's aim.
        var zombie = Blanco<AIZ>("Sangre", V(0, 0, 10));
        // Two more health components and a Rigidbody on the same object let one hit be checked on
        // each of them.
        var soldado = zombie.gameObject.AddComponent<HealthAI>();
        var regenerador = zombie.gameObject.AddComponent<Regenerador>();
        var cuerpo = zombie.gameObject.AddComponent<Rigidbody>();
        var rifle = Engine.Create<RiflesAssault>();
        UnDisparo(rifle);
        // The rifle starts with 100 rounds here, so one shot leaves 99.
        Assert.Equal(99, rifle.Balas);
        Assert.Equal(new[] { rifle.SonidoDisparo }, rifle.Source.played);
        // One hit gives one muzzle effect and two Sangre clones.
        Assert.Equal(1, Engine.Count("Efecto(Clone)"));
        Assert.Equal(2, Engine.Count("Sangre(Clone)"));
        // The shot takes 5 from AIZ and from HealthAI, 100 down to 95.
        Assert.Equal(95, zombie.Health);
        Assert.Equal(95, soldado.Health);
        Assert.Equal(50, regenerador.Health);
        // The Rigidbody is pushed along the shot direction at 2, checked to 3 decimals.
        Assert.Equal(2f, cuerpo.velocity.z, 3);

        // Held for a second: Cadencia (10) shots.
        zombie.transform.position = V(0, 50, 0);
        // The target was lifted 50 units just above, so this second of fire only spends rounds.
        rifle.Shooter();
        Engine.Run(1f);
        // A range of 9 to 11 allows for where the frame steps fall within the second.
        Assert.InRange(99 - rifle.Balas, 9, 11);

        // A Sangre target with no health component only bleeds.
        Blanco<BoxCollider>("Sangre", V(0, 0, 10));
        // Stop ends the held fire first, so UnDisparo spends exactly one round at the new box.
        rifle.Stop();
        UnDisparo(rifle);
        // Two more Sangre clones on top of the earlier two, spawned although this box has no
        // health.
        Assert.Equal(4, Engine.Count("Sangre(Clone)"));
    }

    [Fact]
    public void W1_CadaEtiquetaRecibeSuImpactoYSuDano()
    {
        var rifle = Engine.Create<RiflesAssault>();
        // Five targets 10 units out along five different axes, one for each tag being checked.
        var cabeza = Blanco<AIZ>("Head", V(10, 0, 0));
        var soldado = Blanco<HealthAI>("Soldado", V(-10, 0, 0));
        var carro = Blanco<Carro>("Vehiculo", V(0, 10, 0));
        var dron = Blanco<Dron>("Dron", V(0, -10, 0));
        var caja = Blanco<Destructibles>("Destructibles", V(0, 0, -10));
        foreach (Component blanco in new Component[] { cabeza, soldado, carro, dron, caja })
        {
            // Origen is turned toward each target in turn before its single shot.
            Apuntar(rifle.Origen, blanco.transform.position);
            UnDisparo(rifle);
        }
        // One more frame lets the destroyed Head object go, so the null check below holds.
        Engine.Frame();
        // A single hit on Head kills the zombie and spawns one Muerte, while each other tag loses
        // 5.
        Assert.True(cabeza == null);
        Assert.Equal(1, Engine.Count("Muerte(Clone)"));
        Assert.Equal(95, soldado.Health);
        Assert.Equal(95, carro.Health);
        Assert.Equal(95, dron.Health);
        Assert.Equal(95, caja.Health);
        // Three of the five hits leave a Metal impact.
        Assert.Equal(3, Engine.Count("Metal(Clone)"));

        // The single shot marks an ammo box with a metal impact.
        var municion = Blanco<BoxCollider>("Municion", V(10, 0, 10));
        Apuntar(rifle.Origen, municion.transform.position);
        // Pistolas fires one shot without holding; it adds the fourth Metal clone.
        rifle.Pistolas();
        Assert.Equal(4, Engine.Count("Metal(Clone)"));
    }

    [Fact]
    public void W2_MunicionTextoColorBotonYCajas()
    {
        // Three rounds with PocaMunicion at 5 puts the rifle in its low-ammo state, checked once
        // the clip is empty.
        var rifle = Engine.Create<RiflesAssault>(r =>
        {
            r.Balas = 3;
            r.PocaMunicion = 5;
        });
        // A second of held fire is more than enough to spend all three rounds.
        rifle.Shooter();
        Engine.Run(1f);
        Assert.Equal("Ammo:0", rifle.Mun.text);
        Assert.Equal(Color.red, rifle.Mun.color);
        // With no rounds left the fire button is hidden.
        Assert.False(rifle.BotonDisparo.activeSelf);
        rifle.Stop();
        // Releasing on an empty clip plays ClipSinBalas as the last sound.
        Assert.Equal(rifle.ClipSinBalas, rifle.Source.played[^1]);

        // Only a Municion trigger refills, up to MaximoDeBalas.
        rifle.gameObject.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Vida", V(0, 50, 0)));
        Assert.Equal(0, rifle.Balas);
        var caja = Blanco<BoxCollider>("Municion", V(0, 50, 0));
        // One Municion box adds 50; the text and color catch up after a frame.
        rifle.gameObject.SendMessage("OnTriggerEnter", caja);
        Engine.Frame();
        Assert.Equal("Ammo:50", rifle.Mun.text);
        Assert.Equal(Color.white, rifle.Mun.color);
        Assert.True(rifle.BotonDisparo.activeSelf);
        // Two more boxes would make 150, but the count stops at 100.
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
        // One frame first lets the shotgun set itself up before Shoot is called directly.
        Engine.Frame();
        escopeta.Shoot();
        // One Shoot spends one cartridge, 40 to 39, but casts five rays of 15 each: 100 - 5 * 15 =
        // 25 health.
        Assert.Equal(39, escopeta.Balas);
        Assert.Equal(100 - 5 * 15, zombie.Health);
        // Two Sangre clones and one effect per ray: 10 and 5.
        Assert.Equal(10, Engine.Count("Sangre(Clone)"));
        Assert.Equal(5, Engine.Count("Efecto(Clone)"));

        // A miss spends the round and spawns nothing where it lands.
        zombie.transform.position = V(5, 0, 10);
        // Moved 5 units sideways, the zombie is off every ray.
        escopeta.Shoot();
        Engine.Frame();
        // Ammo drops to 38 while health and the Sangre count stay as they were.
        Assert.Equal("Ammo:38", escopeta.Mun.text);
        Assert.Equal(25, zombie.Health);
        Assert.Equal(10, Engine.Count("Sangre(Clone)"));
    }

    [Fact]
    public void W4_ApuntarAcercaLaVistaDelRifleYLaEscopeta()
    {
        var rifle = Engine.Create<RiflesAssault>();
        // Field sets the shotgun's zoom to 20; the rifle keeps its own zoom of 10.
        var escopeta = Engine.Create<Escopetas>(e => e.Field = 20);
        rifle.Togle.isOn = escopeta.Togle.isOn = true;
        // With the toggles on, each Apuntar sets its camera's field of view to the weapon's zoom.
        rifle.Apuntar();
        escopeta.Apuntar();
        Assert.Equal(10, rifle.FPS.fieldOfView);
        Assert.Equal(20, escopeta.FPS.fieldOfView);
        rifle.Togle.isOn = escopeta.Togle.isOn = false;
        // Turning the toggles off is enough: one frame later both cameras are back at 60 without
        // another Apuntar.
        Engine.Frame();
        Assert.Equal(60, rifle.FPS.fieldOfView);
        Assert.Equal(60, escopeta.FPS.fieldOfView);
    }

    [Fact]
    public void W5_PistolaDisparaYEsperaSuCadencia()
    {
        // A Terreno box ahead makes the pistol's ground impact appear as Terreno(Clone).
        Blanco<BoxCollider>("Terreno", V(0, 0, 10));
        var pistola = Engine.Create<Pistolas>();
        Engine.Frame();
        pistola.Shoot();
        Assert.Equal(1, Engine.Count("Efecto(Clone)"));
        Assert.Equal(1, Engine.Count("Terreno(Clone)"));

        // A tap during the cooldown does nothing.
        Engine.Run(0.5f);
        pistola.Shoot();
        Assert.Equal(1, Engine.Count("Efecto(Clone)"));
        // 0.5 + 0.6 = 1.1 seconds after the first shot the cooldown is over, so this Shoot fires.
        Engine.Run(0.6f);
        pistola.Shoot();
        Assert.Equal(2, Engine.Count("Terreno(Clone)"));
        // Two sounds, one for each shot that fired.
        Assert.Equal(2, pistola.source.played.Count);
    }

    [Fact]
    public void W6_GranadasSeLanzanYExplotan()
    {
        // The grenade total is static and would carry over from an earlier test.
        ReceptorGranadas.GranadasUsadasReales = 0;
        // The prefab's Explosion and Sangre objects start inactive so their activation can be
        // seen.
        var granada = Engine.Prefab<Explosiones>(e =>
        {
            e.gameObject.tag = "Granada";
            e.Granada = e.gameObject.AddComponent<Rigidbody>();
            e.gameObject.AddComponent<EmisorGranadas>();
            e.Explosion.SetActive(false);
            e.Sangre.SetActive(false);
        });
        var lanzador = Engine.Create<Granadas>(g =>
        {
            g.Granada = granada.Granada;
            g.Speed = 20;
            g.TotalDeGranadas = 2;
            Apuntar(g.transform, V(1, 0, 0));
        });
        // The thrown copy is found by its Granada tag and retagged, so the later FindWithTag
        // returns the second throw.
        lanzador.Granadass();
        Engine.Frame();
        var primera = GameObject.FindWithTag("Granada");
        primera.tag = "Lanzada";
        Assert.Equal(1, lanzador.TotalDeGranadas);
        // Speed 20 along the aim, which is +x.
        Assert.Equal(20f, primera.GetComponent<Rigidbody>().velocity.x, 3);
        Assert.True(lanzador.Anim.GetBool("Trow"));

        // Another tag does not set it off; five seconds do.
        primera.SendMessage("OnTriggerEnter", Blanco<BoxCollider>("Terreno", V(0, 50, 0)));
        // 4.9 and then 0.2 more seconds bracket the five-second fuse.
        Engine.Run(4.9f);
        Assert.False(granada.Explosion.activeSelf);
        Engine.Run(0.2f);
        Assert.True(granada.Explosion.activeSelf);
        // Once it explodes, the body is made kinematic and frozen in place.
        Assert.True(primera.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(RigidbodyConstraints.FreezeAll, primera.GetComponent<Rigidbody>().constraints);

        // A Sangre trigger sets the second off at once and hurts that zombie.
        lanzador.Granadass();
        // The second throw uses the last grenade, and the grenade button is hidden.
        Engine.Frame();
        Assert.False(lanzador.BotonGranada.activeSelf);
        var zombie = Blanco<AIZ>("Sangre", V(0, 50, 0));
        var segunda = GameObject.FindWithTag("Granada");
        segunda.SendMessage("OnTriggerEnter", zombie.GetComponent<BoxCollider>());
        Assert.True(segunda.GetComponent<Rigidbody>().isKinematic);
        Assert.True(granada.Sangre.activeSelf);
        Engine.Frame();
        // The zombie is gone one frame after the blast.
        Assert.True(zombie == null);
        // Each of the two throws counted once.
        Assert.Equal(2, ReceptorGranadas.GranadasUsadasReales);
        lanzador.Idle();
        Assert.True(lanzador.Anim.GetBool("Idle"));
    }

    [Fact]
    public void W7_GolpeAlcanzaSoloMientrasDura()
    {
        // One unit ahead, within reach of the punch.
        var zombie = Blanco<AIZ>("Sangre", V(0, 0, 1));
        var cuerpo = zombie.gameObject.AddComponent<Rigidbody>();
        var puno = Engine.Create<PunchDamage>(p => p.gameObject.AddComponent<AudioSource>());
        Engine.Frame();
        // Nothing is hit before Golpe opens the window.
        Assert.Equal(100, zombie.Health);
        // Golpe opens the hit window, one frame runs inside it, and No closes it.
        puno.Golpe();
        Engine.Frame();
        puno.No();
        Engine.Frame();
        // One hit of 50, one blood clone and one Body sound.
        Assert.Equal(50, zombie.Health);
        Assert.Equal(1, Engine.Count("Sangre(Clone)"));
        Assert.Equal(new[] { puno.Body }, puno.GetComponent<AudioSource>().played);
        // The push has a magnitude of 10.
        Assert.Equal(10f, cuerpo.velocity.magnitude, 3);
    }

    [Fact]
    public void W8_EleccionDeArma()
    {
        var armas = Engine.Create<OcultarBotonPraArmas>();
        // Opening the weapon choice halves time.
        armas.Eleccion();
        Assert.Equal(0.5f, Time.timeScale);
        armas.G36W();
        // Confirming the choice restores time to 1.
        armas.Seleccionado();
        Assert.Equal(1f, Time.timeScale);
        // Only G36 stays active; the other weapons and BotonDeBug are off.
        Assert.Equal(new[] { false, false, true, false, false },
            new[] { armas.Acr.activeSelf, armas.M4.activeSelf, armas.G36.activeSelf, armas.SP12.activeSelf, armas.BotonDeBug.activeSelf });
        // Choosing another weapon swaps which one is shown.
        armas.AcrW();
        Assert.True(armas.Acr.activeSelf && !armas.G36.activeSelf);
    }

    [Fact]
    public void W9_MirillaSeEnciendeSobreSangre()
    {
        // A Sangre box 10 units ahead of the sight.
        var blanco = Blanco<BoxCollider>("Sangre", V(0, 0, 10));
        var mirilla = Engine.Create<Mirilla>();
        Engine.Frame();
        // Over Sangre the dot turns red and Source is shown.
        Assert.Equal(Color.red, mirilla.Punto3.color);
        Assert.True(mirilla.Source.activeSelf);
        // Retagging the same box is enough to clear it after a frame.
        blanco.gameObject.tag = "Soldado";
        Engine.Frame();
        Assert.Equal(Color.cyan, mirilla.Punto.color);
        Assert.False(mirilla.Source.activeSelf);

        // Turning from a target to empty sky clears it too.
        blanco.gameObject.tag = "Sangre";
        Engine.Frame();
        // The sight is first put back on Sangre for a frame, then the box is moved away.
        blanco.transform.position = V(0, 50, 0);
        Engine.Frame();
        Assert.Equal(Color.cyan, mirilla.Punto2.color);
        Assert.False(mirilla.Source.activeSelf);
    }

    [Fact]
    public void W10_AnimacionDeArmaSigueLaEntrada()
    {
        var arma = Engine.Create<EjemploDeArma>(a => a.gameObject.AddComponent<Animator>());
        var anim = arma.GetComponent<Animator>();
        // Engine.Hold adds a name that Input.GetButton and Input.GetKey then report as held.
        Engine.Hold("Fire1");
        Engine.Frame();
        Assert.True(anim.GetBool("Fire"));
        Engine.Hold("Fire1", false);
        // R matches KeyCode.R through its name.
        Engine.Hold("R");
        Engine.Frame();
        // Reload is set alone, with Fire and Idle cleared.
        Assert.True(anim.GetBool("Reload") && !anim.GetBool("Fire") && !anim.GetBool("Idle"));
        Engine.Hold("R", false);
        Engine.Frame();
        // With nothing held the weapon goes back to Idle.
        Assert.True(anim.GetBool("Idle"));
    }

    [Fact]
    public void W11_AjusteDelFogonazoSeGuardaYSeMuestra()
    {
        // The saved value is in place before the scripts read it on the first frame.
        PlayerPrefs.SetInt("KeyFlash", 1);
        Engine.Create<ReceptorFlshDeArmas>();
        var ejecutor = Engine.Create<EjecutorFlashDeArmas>();
        var estado = Engine.Create<EstadoDeFlash>();
        var ajuste = Engine.Create<FlashDeArmas>();
        Engine.Frame();
        Assert.True(ejecutor.Flash.activeSelf);
        Assert.True(estado.TogleFlash.isOn);
        ajuste.FlashTogle.isOn = false;
        // HabilitarFlash writes the toggle's state to KeyFlash as 0; the next frame carries it to
        // the flash object and the status toggle.
        ajuste.HabilitarFlash();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("KeyFlash"));
        Assert.False(ejecutor.Flash.activeSelf);
        Assert.False(estado.TogleFlash.isOn);
    }
}
