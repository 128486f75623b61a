using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// A list of objects taken from an owner <see cref="BaseCollection{T}"/>, such as the categories,
	/// resources or contacts of one appointment.
	/// </summary>
	/// <typeparam name="T">The type of the list item.</typeparam>
	public class BaseList<T> : Collection<T> where T : BasePersistableObject
	{
		/// <summary>
		/// The collection the items are taken from.
		/// </summary>
		protected object _owner;

		internal BaseList(BaseCollection<T> owner)
		{
			_owner = owner;
		}

		internal BaseList(BaseList<T> list)
			: base(new List<T>(list))
		{
			_owner = list._owner;
		}

		/// <summary>
		/// Adds the owner's objects with the given ids; an id the owner lacks is looked up by the
		/// index at the same position, when there is one.
		/// </summary>
		internal void AddItems(Guid[] ids, int[] indices)
		{
			BaseCollection<T> owner = _owner as BaseCollection<T>;
			if (owner == null)
				return;
			for (int i = 0; i < ids.Length; i++)
			{
				T item = owner[ids[i]];
				if (item == null && indices != null && i < indices.Length)
					item = owner.FindByIndex(indices[i]);
				if (item != null && !Contains(item))
					Add(item);
			}
		}
	}
}
