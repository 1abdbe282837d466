using UnityEngine;

public class TileAni : MonoBehaviour
{
	/// <summary>
	/// Scroll speed; the tiles move to the left.
	/// </summary>
	public float speed;
	public float tiles;

	/// <summary>
	/// Performs the tile animation to the left.
	/// </summary>
	private void Update()
	{
		Material material = GetComponent<Renderer>().material;
		material.mainTextureScale = new Vector2(tiles, material.mainTextureScale.y);
		material.mainTextureOffset = new Vector2(material.mainTextureOffset.x - speed * Time.deltaTime, material.mainTextureOffset.y);
	}
}
