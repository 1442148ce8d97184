/*
 * Declares a component whose Start and Update do nothing.
 */
using UnityEngine;

public class TriggerTyrantDestroy : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
