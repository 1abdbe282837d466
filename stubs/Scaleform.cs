// Stand-in for the Scaleform Flash renderer (namespace Scaleform): no Flash is played. A Value
// records each call into Flash and keeps an array's elements; ScaleformMovie.Load records a movie
// so that the host, playing the SWF, can register it.
using System;
using System.Collections.Generic;

namespace Scaleform
{
	/// <summary>
	/// A Flash object or array.
	/// </summary>
	public class Value
	{
		/// <summary>
		/// Every call into Flash, as "function(arg, arg)", in order.
		/// </summary>
		public static readonly List<string> calls = new List<string>();
		private readonly List<object> elements = new List<object>();

		public void Invoke(string _name, params object[] _args)
		{
			string call = _name + "(" + string.Join(", ", _args) + ")";
			calls.Add(call);
			Console.WriteLine("flash: " + call);
		}

		public void SetElement(int _index, object _obj)
		{
			while (elements.Count <= _index)
				elements.Add(null);
			elements[_index] = _obj;
		}

		public void ClearElements() { elements.Clear(); }
		public int GetArraySize() { return elements.Count; }
	}

	public class ScaleformMovie
	{
		/// <summary>
		/// Movies loaded and not yet registered by the host.
		/// </summary>
		public static readonly List<ScaleformMovie> loaded = new List<ScaleformMovie>();
		public static T Load<T>(string _swfName) where T : ScaleformMovie, new()
		{
			T movie = new T();
			loaded.Add(movie);
			return movie;
		}

		public virtual void OnRegisterSWFCallback(Value movieRef) { }
	}
}
