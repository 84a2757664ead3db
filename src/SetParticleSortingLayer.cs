/*
 * Copies the inspector-set sorting layer name to the particle renderer on start.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

	public string sortingLayerName;

	// Use this for initialization
	void Start () {
	
		particleSystem.renderer.sortingLayerName = sortingLayerName;
	
	}
}
