/*
 * Holds inspector-assigned arrays of pooled car and robot objects for spawners.
 */
using UnityEngine;

public class N_CarPool : MonoBehaviour {

	public GameObject[] Cars;
	public GameObject[] Robots;
}
