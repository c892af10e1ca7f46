/*
 * Mutes every particle system in this object and its children when enabled, then one frame later
 * turns emission back on and replays them all.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	ParticleSystem[] systems;

	void OnEnable () {
		// Cached so the coroutine restarts the same systems that were muted here.
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach (var ps in systems)
			ps.enableEmission = false;
		StartCoroutine("WaitFrame");
	}
	
	IEnumerator WaitFrame() {
		//Wait one frame for threads to complete
		yield return null;
		foreach (var ps in systems) {
			ps.enableEmission = true;
			ps.Play(true);
		}
	}
}
