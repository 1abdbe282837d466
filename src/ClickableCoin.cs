using UnityEngine;

/// <summary>
/// A coin on the world map that pays its value when clicked.
/// </summary>
public class ClickableCoin : MonoBehaviour
{
	public CoinType type;
	public int value;

	public void OnUserClick()
	{
		HospitalMovie.instance.AddCoin(type, Camera.main.WorldToScreenPoint(transform.position), value);
		Destroy(gameObject);
	}
}
