using System.Linq;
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
		foreach (Quest quest in quests.Concat(hints))
			quest.gameObject.SetActive(false);
		SetQuestActive(PlayerPrefs.GetInt("activeQuest", quests[0].id));
	}

	/// <summary>
	/// Sets the quest active (quests completed before this will be deactivated)
	/// Note that the quest that is currently active will not be reactivated if it's id is lower than the one you are setting
	/// </summary>
	/// <param name="_id">the ID of the quest to activate</param>
	public void SetQuestActive(int _id)
	{
		activeQuest = null;
		foreach (Quest quest in quests)
		{
			bool active = activeQuest == null && quest.id >= _id;
			if (active)
				activeQuest = quest;
			quest.gameObject.SetActive(active);
		}
		PlayerPrefs.SetInt("activeQuest", activeQuest != null ? activeQuest.id : _id);
		SetUiVisible(true);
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
		if (activeQuest != null && (!activeQuest.gameObject.activeSelf || activeQuest.IsDone()))
		{
			int next = System.Array.IndexOf(quests, activeQuest) + 1;
			SetQuestActive(next < quests.Length ? quests[next].id : activeQuest.id + 1);
		}
		foreach (Quest hint in hints)
			if (hint.gameObject.activeSelf && !hint.IsDone())
			{
				hint.gameObject.SetActive(false);
				hintActive = false;
			}
		Quest shown = hintActive || questShownInUi >= 0 ? null : hints.FirstOrDefault(h => h.IsDone());
		if (shown != null && HospitalMovie.instance != null)
		{
			shown.gameObject.SetActive(true);
			hintActive = true;
			HospitalMovie.instance.SetTutorialText(shown.LocaId, shown.movieName);
		}
	}

	public void SetUiVisible(bool _visible)
	{	
		bool show = _visible && activeQuest != null && !activeQuest.doNotShowText && HospitalMovie.instance != null;
		questShownInUi = show ? activeQuest.id : -1;
		if (HospitalMovie.instance != null)
			HospitalMovie.instance.SetTutorialText(show ? activeQuest.LocaId : "", show ? activeQuest.movieName : "");
	}
}
