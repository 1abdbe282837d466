using UnityEngine;
using Scaleform;

/// <summary>
/// Component that runs SWF loading work each frame.
/// </summary>
public class SWFLoader : MonoBehaviour
{
	private void Update()
	{
	}
}
