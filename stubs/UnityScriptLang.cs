// Stand-in for UnityScript.Lang's Array, the growable list of UnityScript. Not UnityScript.Lang;
// only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public void push(object value)
		{
			items.Add(value);
		}

		// Setting it cuts the list short or pads it with nulls.
		public int length
		{
			get { return items.Count; }
			set
			{
				if (value < items.Count)
				{
					items.RemoveRange(value, items.Count - value);
				}
				while (items.Count < value)
				{
					items.Add(null);
				}
			}
		}

		public object this[int index]
		{
			get { return items[index]; }
		}
	}
}
