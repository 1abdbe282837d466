using UnityEngine;

/// <summary>
/// Helper component for Scrolling in WorldMap
/// </summary>
public class WorldMapScrollHelper : FingerHelper
{
	/// <summary>
	/// WorldMap that receives the forwarded finger moves.
	/// </summary>
	private WorldMap wm;

	private void Awake()
	{
		wm = FindObjectOfType<WorldMap>();
	}

	private void Update()
	{
		ReadFinger();
	}

	/// <summary>
	/// Passes finger deltas on to the world map for scrolling.
	/// </summary>
	protected override void OnFingerMove(int _fingerIndex, Vector2 _position, Vector2 _delta)
	{
		wm.OnFingerMove(_fingerIndex, _position, _delta);
	}
}
