using UnityEngine;

/// <summary>
/// Reads the mouse or touch and reports drags.
/// </summary>
public class FingerHelper : MonoBehaviour
{
	private Vector2 lastPosition;

	/// <summary>
	/// Call once a frame; reports a move while the finger is held down.
	/// </summary>
	protected void ReadFinger()
	{
		Vector2 position = Input.mousePosition;
		if (Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0))
			OnFingerMove(0, position, position - lastPosition);
		lastPosition = position;
	}

	protected virtual void OnFingerMove(int _fingerIndex, Vector2 _fingerPos, Vector2 _delta)
	{
	}
}
