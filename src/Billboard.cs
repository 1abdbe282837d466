using UnityEngine;

/// <summary>
/// Changes the Rotation in Z of an object to always match the window rotation
/// (is only done once when enabled).
/// </summary>
public class Billboard : MonoBehaviour
{
	/// <summary>
	/// The rotation is matched only once when enabled, even though this is Update.
	/// </summary>
	private void Update()
	{
		Vector3 angles = transform.eulerAngles;
		angles.z = Camera.main.transform.eulerAngles.z;
		transform.eulerAngles = angles;
		enabled = false;
	}
}
