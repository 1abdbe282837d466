using UnityEngine;

/// <summary>
/// On a click, casts a ray from the main camera and reports what it hit.
/// </summary>
public class ClickRayCast : MonoBehaviour
{
	private void Update()
	{
		if (!Input.GetMouseButtonDown(0))
			return;
		RaycastHit hit;
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			OnObjectActivated(hit.collider.gameObject);
		else
			OnNothingClicked();
	}

	protected virtual void OnObjectActivated(GameObject _obj)
	{
	}

	protected virtual void OnNothingClicked()
	{
	}
}
