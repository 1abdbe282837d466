using UnityEngine;

/// <summary>
/// Holds the serialized quest and hint lists and tracks the active quest and UI state.
/// </summary>
public class QuestHandler : MonoBehaviour
{
	/// <summary>
	/// Inspector toggle that skips the active quest on the next LateUpdate.
	/// </summary>
	public bool skipCurrentQuest;
	public Transform questContainer;
	public Transform hintContainer;

	[SerializeField] private Quest[] quests;
	[SerializeField] private Quest[] hints;
	[SerializeField] private Quest activeQuest;

	/// <summary>
	/// -1 means no quest is currently shown in the UI.
	/// </summary>
	private int questShownInUi = -1;
	private bool hintActive;

	public QuestHandler(){}

	public void Awake()
	{
	}

	/// <summary>
	/// Sets the quest active (quests completed before this will be deactivated)
	/// Note that the quest that is currently active will not be reactivated if it's id is lower than the one you are setting
	/// </summary>
	/// <param name="_id">the ID of the quest to activate</param>
	public void SetQuestActive(int _id)
	{
	}

	/// <summary>
	/// LateUpdate runs after all Update calls, so a skip happens after other scripts ran this
	/// frame.
	/// </summary>
	public void LateUpdate()
	{
		if (skipCurrentQuest)
		{
			// Cleared first so one toggle skips exactly one quest.
			skipCurrentQuest = false;
			// Throws if activeQuest is null while skipCurrentQuest is set.
			activeQuest.gameObject.SetActive(false);
		}
	}

	public void SetUiVisible(bool _visible)
	{	
	}
}
