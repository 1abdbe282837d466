using System;
using UnityEngine;

/// <summary>
/// An achievement: done once the PlayerPrefs counters it sums reach its target.
/// </summary>
[Serializable]
public class Achievement
{
	public int id;
	public int target;
	public int reward;
	public int milestone;
	public string iconClassName;
	public string locaId;
	public bool completed;
	public string[] counterKeys;

	public Achievement(int _target, int _reward, int _milestone, string _iconClassName, string _locaId, params string[] _counterKeys)
	{
		target = _target;
		reward = _reward;
		milestone = _milestone;
		iconClassName = _iconClassName;
		locaId = _locaId;
		counterKeys = _counterKeys;
	}

	/// <summary>
	/// Sum of the counters this achievement counts.
	/// </summary>
	public int Progress
	{
		get
		{
			int sum = 0;
			foreach (string key in counterKeys)
				sum += PlayerPrefs.GetInt(key);
			return sum;
		}
	}
}
