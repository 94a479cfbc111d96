// Stand-in for the PoolManager package (PathologicalGames): named pools that put copies of prefabs into the scene and take them out again.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames {
	public static class PoolManager {
		public static Dictionary<string, SpawnPool> Pools = [];
	}

	public class SpawnPool {
		public List<Transform> spawned = [];

		public Transform Spawn(Transform prefab) {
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
			foreach (var copy in spawned)
				copy.gameObject.active = false;
			spawned.Clear();
		}
	}
}
