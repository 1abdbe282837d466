using UnityEngine;

/// <summary>
/// This class implements the interactions with the 
/// InApp-backend
/// </summary>
public class InAppShop : MonoBehaviour
{

	/// <summary>
	/// Previous online state, so Update can act only when connectivity changes.
	/// </summary>
	private bool lastOnline;
	/// <summary>
	/// Initializes the connection with the In-App Marketing system
	/// </summary>
	private void Awake()
	{
		InAppBilling.Init();
		lastOnline = Application.internetReachability != NetworkReachability.NotReachable;
	}

	/// <summary>
	/// Opens all developer In-Apps.
	/// </summary>
	public static void OpenShop()
	{
		HospitalMovie.instance.ShowInAppShop();
	}

	/// <summary>
	/// Checks if the internet state has changed periodically.
	/// The InApp Availability has to be updated.
	/// </summary>
	private void Update()
	{
		bool online = Application.internetReachability != NetworkReachability.NotReachable;
		if (online == lastOnline)
			return;
		lastOnline = online;
		HospitalMovie.instance.OnInternetChanged(online);
	}
}
