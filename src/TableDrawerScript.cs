/*
 * Holds two drawers' open flags, which PlayerRayCast toggles by object name, and plays open or
 * close clips here.
 */
using UnityEngine;

public class TableDrawerScript : MonoBehaviour 
{
	public GameObject theDrawer;
	
	public AudioClip drawerOpenAudio;
	public AudioClip drawerCloseAudio;
	
	public bool isDrawer1Open;
	public bool isDrawer2Open;
	
	public void PlayDrawerOpenAudio()
	{
		AudioSource.PlayClipAtPoint(drawerOpenAudio, transform.position);
	}
	
	public void PlayDrawerCloseAudio()
	{
		AudioSource.PlayClipAtPoint(drawerCloseAudio, transform.position);
	}
}
