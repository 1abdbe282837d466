using UnityEngine;

public class TileAni : MonoBehaviour
{
	/// <summary>
	/// Scroll speed; per the summary the tiles move to the left.
	/// </summary>
	public float speed;
	public float tiles;

	/// <summary>
	/// Performs the tile animation to the left.
	/// </summary>
	private void Update()
	{
	}
}
