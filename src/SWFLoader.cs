/*
 * Loads the hospital movie on any frame where none is registered or loaded.
 */
using UnityEngine;
using Scaleform;

public class SWFLoader : MonoBehaviour
{
	private void Update()
	{
		if (HospitalMovie.instance == null && ScaleformMovie.loaded.Count == 0)
			ScaleformMovie.Load<HospitalMovie>("hospital.swf");
	}
}
