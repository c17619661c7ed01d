/*
 * Checks the enemy and target scripts: damage and death for each damageable kind, the soldier's
 * trigger-driven states, the shooter's chase and fire, the turret, the rotator, the automatic
 * movers and the timed hordes. Targets are tagged boxes from Blanco and the player comes from
 * Jugador, so each script finds what it looks for by tag or by trigger. Time moves only through
 * Engine.Frame and Engine.Run, so timed behaviour is checked just before and just after its limit.
 */
using CompleteProject;
using UnityEngine;
using Xunit;

public class EnemigosTests : Escena
{
    [Fact]
    public void E1_SaludDeZombiesSoldadosVehiculosYObjetos()
    {
        // Created first so the zombie's death, which spawns the EmisorRecord prefab, is counted in
        // RecordReal.
        Engine.Create<ReceptorRecord>();
        var muerte = Engine.Prefab<EmisorRecord>();
        var zombie = Engine.Create<AIZ>(z => z.Muerte = muerte.gameObject);
        var soldado = Engine.Create<HealthAI>();
        var carro = Engine.Create<Carro>();
        var dron = Engine.Create<Dron>();
        var objeto = Engine.Create<Destructibles>();
        // Regeneration of 10 a second.
        var regenerador = Engine.Create<Regenerador>(r => r.Regeneracion = 10);
        Engine.Frame();
        // Each kind has its own damage method; 60 off 100 leaves 40 on all five others.
        zombie.TakeDamage(60);
        soldado.Damage(60);
        carro.DamageVehicle(60);
        dron.TakingDamage(60);
        objeto.TakeDam(60);
        regenerador.TakDamage(60);
        Engine.Frame();
        Assert.Equal(new float[] { 40, 40, 40, 40, 40 }, new[] { zombie.Health, soldado.Health, carro.Health, dron.Health, objeto.Health });
        Engine.Run(1f);
        // 40 plus one second at 10 a second is about 50; the range allows for frame timing.
        Assert.InRange(regenerador.Health, 49.8f, 50.2f);
        Engine.Run(6f);
        // Six more seconds would pass 100, but health stops at 100.
        Assert.Equal(100, regenerador.Health);

        // A second hit on a zombie already dead this frame leaves no second body.
        zombie.TakeDamage(40);
        zombie.TakeDamage(40);
        soldado.Damage(40);
        carro.DamageVehicle(40);
        dron.TakingDamage(40);
        objeto.TakeDam(40);
        // 100 damage kills the regenerator from full health.
        regenerador.TakDamage(100);
        Engine.Frame();
        Engine.Frame();
        Assert.True(zombie == null && soldado == null && carro == null && dron == null && objeto == null && regenerador == null);
        // One body and one record for the zombie, despite the two killing hits.
        Assert.Equal(1, Engine.Count("EmisorRecord(Clone)"));
        Assert.Equal(1, ReceptorRecord.RecordReal);
    }

    [Fact]
    public void E2_SoldadoVeDisparaYSigue()
    {
        // Player 5 units behind, Enemigo 10 ahead and Mision 20 ahead of the soldier at the
        // origin.
        var mision = Blanco<BoxCollider>("Mision", V(0, 0, 20));
        var jugador = Blanco<BoxCollider>("Player", V(0, 0, -5));
        var enemigo = Blanco<BoxCollider>("Enemigo", V(0, 0, 10));
        var soldado = Engine.Create<AISoldado>(s =>
        {
            s.MiTag = "Enemigo";
            s.MiTag2 = "Mision";
            s.gameObject.AddComponent<Animator>();
            s.gameObject.AddComponent<NavMeshAgent>();
            // Colider starts as a trigger so its later change can be seen.
            s.Colider.isTrigger = true;
        });
        var anim = soldado.GetComponent<Animator>();
        var nav = soldado.GetComponent<NavMeshAgent>();
        Engine.Frame();
        // With the Enemigo ahead it fires: Disparando, speed 4, Corriendo 2.
        Assert.True(anim.GetBool("Disparando"));
        Assert.Equal(4, nav.speed);
        Assert.Equal(2, anim.GetFloat("Corriendo"));

        // A Player entering the trigger makes it run at speed 5, with 20 units left, the distance
        // to Mision.
        soldado.gameObject.SendMessage("OnTriggerEnter", jugador);
        Assert.True(anim.GetBool("Correr") && !anim.GetBool("Disparando"));
        Assert.Equal(5, nav.speed);
        Assert.Equal(20, nav.remainingDistance, 3);
        // When the Enemigo leaves, 5 units remain, the distance to the player.
        soldado.gameObject.SendMessage("OnTriggerExit", enemigo);
        Assert.Equal(5, nav.remainingDistance, 3);
        // With the player gone too it stops: Estar2 set, speed 0.
        soldado.gameObject.SendMessage("OnTriggerExit", jugador);
        Assert.True(anim.GetBool("Estar2") && !anim.GetBool("Correr"));
        Assert.Equal(0, nav.speed);
        // Reaching Mision sets Normal and turns the collider solid.
        soldado.gameObject.SendMessage("OnTriggerEnter", mision);
        Assert.True(anim.GetBool("Normal"));
        Assert.False(soldado.Colider.isTrigger);
    }

    [Fact]
    public void E3_TiradorPersigueYDisparaASusBlancos()
    {
        // The player is 30 units ahead, behind the zombie at 10.
        var jugador = Jugador(V(0, 0, 30));
        var zombie = Blanco<AIZ>("Sangre", V(0, 0, 10));
        var soldado = zombie.gameObject.AddComponent<HealthAI>();
        var regenerador = zombie.gameObject.AddComponent<Regenerador>();
        var tirador = Engine.Create<EnemigoShooter>(e =>
        {
            e.E1 = "Player";
            e.E2 = "Sangre";
            e.DistanciaVision = 50;
        });
        Engine.Frame();
        // It walks toward the player, 30 units away, at speed 2.
        Assert.Equal(30, tirador.Agent.remainingDistance, 3);
        Assert.True(tirador.Anim.GetBool("Walk"));
        Assert.Equal(2, tirador.Agent.speed);
        // One shot of 10 reaches all three health components on the zombie.
        Assert.Equal(new float[] { 90, 90, 90 }, new[] { zombie.Health, soldado.Health, regenerador.Health });
        Assert.Equal(new[] { tirador.Clip }, tirador.Source.played);
        Assert.True(tirador.Fuego.isPlaying);
        Assert.Equal(1, Engine.Count("Efecto(Clone)"));
        Assert.Equal(1, Engine.Count("Sangre(Clone)"));
        // No second shot lands within 0.05 seconds.
        Engine.Run(0.05f);
        Assert.Equal(90, zombie.Health);

        // With the zombie gone from view it runs at the player, then shoots once the player is E2.
        zombie.transform.position = V(0, 50, 0);
        Engine.Frame();
        // With no E2 in view it runs at speed 4.
        Assert.True(tirador.Anim.GetBool("Run"));
        Assert.Equal(4, tirador.Agent.speed);
        tirador.E2 = "Player";
        Engine.Run(0.1f);
        // Within 0.1 seconds the player is shot down to between 95 and 96.
        Assert.InRange(jugador.Heatlh, 95f, 96f);

        // Tagged E2 itself, it holds fire while its rifle ray meets nothing; with no E1 object left it
        // stands idle.
        jugador.transform.position = V(0, 50, 0);
        // The shooter's own tag is made E2 as well.
        tirador.gameObject.tag = tirador.E2 = "Soldado";
        Engine.Run(0.1f);
        Object.Destroy(jugador.gameObject);
        Engine.Run(0.1f);
        // Once the player is destroyed it stops and stands Idle.
        Assert.Equal(0, tirador.Agent.speed);
        Assert.True(tirador.Anim.GetBool("Idle"));
    }

    [Fact]
    public void E4_TorretaMiraAlBlanco()
    {
        var blanco = Blanco<BoxCollider>("Player", V(10, 0, 0));
        var torreta = Engine.Create<Torreta>(t => t.Tags = "Player");
        Engine.Frame();
        // Target's forward points along +x, toward the box at x 10.
        Assert.Equal(1f, torreta.Target.forward.x, 3);
        blanco.transform.position = V(0, 0, -10);
        Engine.Frame();
        // After the box moves behind, forward turns to -z within a frame.
        Assert.Equal(-1f, torreta.Target.forward.z, 3);
    }

    [Fact]
    public void E5_RotadorGiraHaciaElBlancoYAvanza()
    {
        var rotador = Engine.Create<Rotador>(r =>
        {
            r.Target.position = V(10, -1, 0);
            r.Velocidad = 2;
        });
        // In one second at Velocidad 2 it moves about 2 units and turns toward +x, keeping forward
        // level though the target is 1 below.
        Engine.Run(1f);
        Assert.InRange(rotador.transform.forward.x, 0.5f, 1f);
        Assert.Equal(0f, rotador.transform.forward.y, 3);
        Assert.InRange(rotador.transform.position.magnitude, 1.9f, 2.01f);
    }

    [Fact]
    public void E6_MovedoresAutomaticos()
    {
        var blanco = Blanco<BoxCollider>("Zombie", V(0, 0, 2));
        var auto = Engine.Create<AutoIntel>(a =>
        {
            a.Tags = "Zombie";
            a.Auto.enabled = false;
        });
        Engine.Frame();
        // With the Zombie box 2 units ahead, Auto is switched on.
        Assert.True(auto.Auto.enabled);
        blanco.transform.position = V(0, 0, 3);
        Engine.Frame();
        // At 3 units it is switched off again.
        Assert.False(auto.Auto.enabled);
        blanco.transform.position = V(0, 0, 2);
        blanco.gameObject.tag = "Muro";
        Engine.Frame();
        // Another tag at 2 units leaves it off.
        Assert.False(auto.Auto.enabled);

        var parar = Engine.Create<ForceStopRun>(f =>
        {
            // Medicion is put 1 unit behind the mover.
            f.Medicion.position = V(0, 0, -1);
            f.Anim.SetBool("Run", true);
        });
        Engine.Frame();
        // Before anything is close, running and its sound stay on.
        Assert.True(parar.Move.enabled && parar.AudioRun.activeSelf);
        blanco.transform.position = V(0, 0, 1.5f);
        Engine.Frame();
        // The Muro box moved to 1.5 units ahead stops the movement, the run sound and the Run
        // flag.
        Assert.False(parar.Move.enabled || parar.AudioRun.activeSelf || parar.Anim.GetBool("Run"));
    }

    [Fact]
    public void E7_HordasSeApaganTrasSuTiempo()
    {
        var hordas = Engine.Create<InstanciaHordas>();
        var spawner = hordas.Army.gameObject;
        // At 3.9 seconds the horde is still there; by 4.1 the four zombies and Army are gone.
        Engine.Run(3.9f);
        Assert.False(hordas.Z1 == null);
        Engine.Run(0.2f);
        Assert.True(hordas.Z1 == null && hordas.Z2 == null && hordas.Z3 == null && hordas.Z4 == null && hordas.Army == null);
        // The spawner object itself remains but has lost its EnemyManager.
        Assert.True(spawner != null);
        Assert.Null(spawner.GetComponent<EnemyManager>());
    }
}
