// Stand-in for the PoolManager package: named pools of prefab copies.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames;

public static class PoolManager { public static Dictionary<string, SpawnPool> Pools = []; }

public class SpawnPool {
	public List<Transform> spawned = [];

	public Transform Spawn(Transform prefab) {
		// This stub makes a new copy on every call, whereas the PoolManager package reuses
		// despawned instances.
		var copy = Object.Instantiate(prefab);
		spawned.Add(copy);
		return copy;
	}

	public AudioSource Spawn(AudioSource prefab, Transform parent) {
		var copy = Spawn(prefab.transform);
		copy.parent = parent;
		copy.position = parent.position;
		return copy.GetComponent<AudioSource>();
	}

	public ParticleSystem Spawn(ParticleSystem prefab, Vector3 position, Quaternion rotation) {
		var copy = Spawn(prefab.transform);
		copy.position = position;
		copy.rotation = rotation;
		return copy.GetComponent<ParticleSystem>();
	}

	public void DespawnAll() {
		spawned.ForEach(copy => copy.gameObject.active = false);
		spawned.Clear();
	}
}
