using UnityEngine;

public class WorldAnimal : Animal
{
	/// <summary>
	/// Animation name played when the animal is collected.
	/// </summary>
	private const string collectAni = "tap_01";

	/// <summary>
	/// Hidden in the Inspector but still public and serialized.
	/// </summary>
	[HideInInspector]
	public bool isShopAnimal;

	public AudioClip selectSound;

	private Animation anim;


	/// <summary>
	/// base.Awake must run so the Animal setup is in place.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		anim = GetComponent<Animation>();
	}

	public void OnUserClick()
	{
		if (isShopAnimal)
		{
			InAppShop.OpenShop();
			return;
		}
		anim.Play(collectAni);
		AudioSource.PlayClipAtPoint(selectSound, transform.position);
		WalkingAnimalSelected.OnAnimalClicked();
		new AnimalData(animalType);
		FindObjectOfType<WorldMap>().RemoveAnimal(this);
		Destroy(gameObject);
	}

	/// <summary>
	/// Set the Alpha of the GameObject and all it's children.
	/// Note: Animator overwrites the material color.
	/// </summary>
	/// <param name="_alpha">The alpha.</param>
	private void SetAlpha(float _alpha)
	{
		foreach (Renderer r in GetComponentsInChildren<Renderer>())
		{
			Color color = r.material.color;
			color.a = _alpha;
			r.material.color = color;
		}
	}
}
