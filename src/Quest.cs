using UnityEngine;

/// <summary>
/// Quest component holding an id, display options and its QuestCondition components.
/// </summary>
public class Quest : MonoBehaviour
{
	// ingame quest id
	public int id;
	/// <summary>
	/// When true, the quest runs without showing its text.
	/// </summary>
	public bool doNotShowText;

	// localisation id
	private string locaId;

	/// <summary>
	/// Private and not serialized, so it is not filled from the Inspector.
	/// </summary>
	private QuestCondition[] conditions;

	public string movieName;
	public string info;

	public Quest(){}

	public void Awake()
	{	
		locaId = "quest_" + id;
		conditions = GetComponents<QuestCondition>();
	}

	public string LocaId { get { return locaId; } }

	/// <summary>
	/// True when all its conditions hold; a quest not yet awake asks its components.
	/// </summary>
	public bool IsDone()
	{
		foreach (QuestCondition c in conditions ?? GetComponents<QuestCondition>())
			if (!c.IsFulfilled())
				return false;
		return true;
	}
}
