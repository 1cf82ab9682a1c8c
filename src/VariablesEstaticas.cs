/*
 * Holds a public static counter starting at 1, one value for the whole program.
 */
using UnityEngine;

public class VariablesEstaticas : MonoBehaviour {
	
	public static int contInt=1;
	void Update () {
	}
}
