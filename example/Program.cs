// The start: Unity's part for a small firing range, played on the stand-in (stubs/Engine.cs).
// It sets up the scene as a level would, holds fire for some seconds (3, or the first argument)
// at 60 frames a second, and prints what the game shows.
using System;
using System.Globalization;
using UnityEngine;

float segundos = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 3f;
Engine.Reset();

// The statistics the menu keeps.
Engine.Create<ReceptorDisparos>();
Engine.Create<ReceptorRecord>();
var disparos = Engine.Create<GraficaDisparos>();

// A zombie ten metres ahead of the muzzle; its death prefab counts the kill.
var muerte = Engine.Prefab<EmisorRecord>();
var zombie = Engine.Create<AIZ>(z =>
{
    z.Muerte = muerte.gameObject;
    z.gameObject.tag = "Sangre";
    z.transform.position = new Vector3(0f, 0f, 10f);
    z.gameObject.AddComponent<BoxCollider>();
});

// The player's rifle, at the origin looking ahead; each shot's muzzle effect counts the shot.
var efecto = Engine.Prefab<EmisorDisparos>();
var rifle = Engine.Create<RiflesAssault>(r => r.Efecto = efecto.gameObject);

rifle.Shooter();
Engine.Run(segundos);
rifle.Stop();
Engine.Run(0.5f);

// The menu's kill count reads the total when it opens.
var muertes = Engine.Create<EstadisticaZ>();
Console.WriteLine(rifle.Mun.text);
Console.WriteLine(disparos.DisparosText.text);
Console.WriteLine(muertes.Read.text);
Console.WriteLine(zombie == null ? "Zombie: gone" : "Zombie: standing, health " + zombie.Health);
