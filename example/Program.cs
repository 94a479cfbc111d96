// The start: builds the scene and runs a frame a word (README.md).
using System;
using System.Linq;
using PathologicalGames;
using UnityEngine;

var lamp = new GameObject("Lamp");
var light = lamp.AddComponent<Light>();
var animation = lamp.AddComponent<Animation>();
lamp.AddComponent<Animations>();
lamp.AddComponent<Rotate>();
lamp.AddComponent<Rotate1>();
lamp.AddComponent<lightcolor>();
lamp.AddComponent<lightintensity>();
var cookie = lamp.AddComponent<lightcookie>();
// Gives each Texture field of lightcookie its own texture named after that field, so the printed
// cookie name shows which field the light was given.
foreach (var field in typeof(lightcookie).GetFields().Where(f => f.FieldType == typeof(Texture)))
	field.SetValue(cookie, new Texture { name = field.Name });

var hero = new GameObject("Hero").transform;
// Registers the three pools by name before the first frame runs; assigning through the indexer
// replaces any pool already stored under that name.
foreach (var pool in new[] { "Zombies", "Sound", "Blood" })
	PoolManager.Pools[pool] = new SpawnPool();

var zombie = Prefab("Zombie");
var logic = zombie.AddComponent<ZombieLogic>();
zombie.AddComponent<Ragdoll>();
zombie.AddComponent<ZombieMovement>();
zombie.AddComponent<Animator>();
// The body stays kinematic until ActivateRagdoll runs. That method also reaches this body, because
// GetComponentsInChildren includes the object's own components, so the printed ragdoll flag is the
// inverse of this value.
zombie.AddComponent<Rigidbody>().isKinematic = true;
zombie.AddComponent<Collider>();
logic.walkingSounds = [Prefab("WalkingSound").AddComponent<AudioSource>()];
logic.hitSounds = [Prefab("HitSound").AddComponent<AudioSource>()];
logic.endingSounds = [Prefab("EndingSound").AddComponent<AudioSource>()];
logic.bloodParticle = Prefab("Blood").AddComponent<ParticleSystem>();

var game = new GameObject("Game");
var generator = game.AddComponent<ZombieGenerator>();
generator.zombieProtos = [zombie.transform];
game.AddComponent<UpsightInitializer>();

// Each argument drives one frame with a deltaTime of 1. The hit and attack words act only on
// zombies already spawned, so before the first spawn they do nothing.
foreach (var word in args) {
	foreach (var z in PoolManager.Pools["Zombies"].spawned.Select(t => t.GetComponent<ZombieLogic>())) {
		if (word == "hit")
			z.Damage(new Collision { contacts = [new ContactPoint { point = z.transform.position, normal = Vector3.up }], collider = z.GetComponent<Collider>() });
		if (word == "attack")
			z.Attack();
	}
	if (word == "stop")
		generator.Stop();
	if (word is "pause" or "resume")
		game.SendMessage("OnApplicationPause", word == "pause");
	if (word == "walk")
		hero.position += 10 * Vector3.UnitX;
	// A word that names a KeyCode, such as F, is the key down for that frame; any other word, such
	// as -, gives no key.
	GameObject.Frame(1, Enum.IsDefined(typeof(KeyCode), word) ? Enum.Parse<KeyCode>(word) : null);

	var turn = lamp.transform.rotation;
	// For a turn about z only, 360·atan2(z, w)/π is the angle in degrees: a 30 degree turn has z =
	// sin 15° and w = cos 15°, giving 30. The % operator keeps the sign, so -100 stays -100.
	Console.WriteLine($"{word}: color {light.color}; intensity {light.intensity}; cookie {light.cookie?.name}; playing {animation.playing}; queued {animation.queued}; turn {(int)Math.Round(360 * Math.Atan2(turn.Z, turn.W) / Math.PI) % 360}; kills {GameManager.zombiesKilled}");
	foreach (var t in PoolManager.Pools.Values.SelectMany(p => p.spawned)) {
		var z = t.GetComponent<ZombieLogic>();
		Console.WriteLine($"  {t.gameObject.name} at {t.position:0.###} facing {t.forward:0.###}" + (z ? $"; speed {z.GetComponent<Animator>().speed}; dead {z.dead}; ragdoll {!z.GetComponent<Rigidbody>().isKinematic}" : ""));
	}
}

// Prefabs start inactive, so Frame never runs their scripts; the copies that Instantiate makes are
// new objects and start active.
static GameObject Prefab(string name) => new(name) { active = false };
