using System;
using UnityEngine;

[Serializable]
public class Carpismalar : MonoBehaviour
{
	// Set while the machine touches an obstacle; Kepce reads it each physics step.
	public static bool Engel;
	
	void OnCollisionEnter(Collision carpisma)
	{
		Engel = true;
	}
	
	void OnCollisionExit(Collision carpisma)
	{
		Engel = false;
	}
}
