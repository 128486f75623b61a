/*
 * Holds the schedule's categories and fills itself with a fixed set of twenty defaults whenever it
 * is created or reset through LoadDefaults. CategoryList is a separate list type built over
 * BaseList<Category>. It is created either from a CategoryCollection owner or from another
 * CategoryList, and it exposes that owner typed as CategoryCollection.
 */
using System;
using System.ComponentModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// Represents the collection of the categories.
	/// </summary>
	public class CategoryCollection : BaseCollection<Category>
	{
		#region constructors

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public CategoryCollection() : this(null)
		{
		}

		/// <summary>
		/// Both constructors end here, so every new collection starts with the default categories
		/// already present.
		/// </summary>
		internal CategoryCollection(object owner) : base(null)
		{
			LoadDefaults();
		}
		#endregion constructors

		#region public

		/// <summary>
		/// Resets collection to the default state.
		/// </summary>
		public void LoadDefaults()
		{
			// Clearing first makes LoadDefaults a replacement, not an append: calling it on a
			// collection holding five custom categories leaves exactly the twenty defaults below.
			Clear();
			// Each default has a hard-coded Guid and a sequential index from 0 to 19, so reloading
			// the defaults recreates the categories with the same identifiers and order every
			// time.
			this.Add(new Category(new Guid("{F958FC94-4592-416d-8D7A-02D58D729E96}"), 0, "Business"));
			this.Add(new Category(new Guid("{DF734D68-F1FE-4702-8ED6-FC97F5449F39}"), 1, "Competition"));
			this.Add(new Category(new Guid("{B5E3EB3C-3DA3-429d-B7D7-0134F0F623C0}"), 2, "Favorites"));
			this.Add(new Category(new Guid("{9DBE4448-5A10-446a-9AA4-90FCCFC9ED66}"), 3, "Gifts"));
			this.Add(new Category(new Guid("{095B80E4-FDB3-44ad-83FF-1B1F0892B1F3}"), 4, "Goals/Objectives"));
			this.Add(new Category(new Guid("{9EC4A041-AD4A-47ea-A9E6-86945E14EB15}"), 5, "Holiday"));
			this.Add(new Category(new Guid("{AF9B1B04-BF73-46f7-9E64-CA956FF7D8CC}"), 6, "Holiday Cards"));
			this.Add(new Category(new Guid("{F687E97A-9570-4b35-821A-011FD6CC69CF}"), 7, "Hot Contacts"));
			this.Add(new Category(new Guid("{DFC83FD4-052A-4a56-8532-5C1958F20962}"), 8, "Ideas"));
			this.Add(new Category(new Guid("{780A68B2-D156-48b9-AD8A-429BF1DEE602}"), 9, "International"));
			this.Add(new Category(new Guid("{0996DC5E-D62F-42af-83FE-7C73177CEDAA}"), 10, "Key Customer"));
			this.Add(new Category(new Guid("{2F669DEC-4CA9-45cb-AC0E-7CD9A90658E3}"), 11, "Miscellanneous"));
			this.Add(new Category(new Guid("{2A638FEC-2C50-40db-92AE-B6DD365094EC}"), 12, "Personal"));
			this.Add(new Category(new Guid("{F1217A0B-43AD-4f44-B11A-637673E71E9D}"), 13, "Phone Calls"));
			this.Add(new Category(new Guid("{5274D772-1EBC-43ba-B249-2AA02FE9ADCE}"), 14, "Status"));
			this.Add(new Category(new Guid("{79B8A685-EA58-4cd8-AC51-5D87674E004F}"), 15, "Strategies"));
			this.Add(new Category(new Guid("{113A6732-1002-4b45-9944-D80252096F38}"), 16, "Suppliers"));
			this.Add(new Category(new Guid("{BA2E9460-8F47-45df-BA0A-D3CE9FA20967}"), 17, "Time & Expenses"));
			this.Add(new Category(new Guid("{87A9BF82-2024-4c40-8AEA-D9B7E11AF6B5}"), 18, "VIP"));
			this.Add(new Category(new Guid("{D5032327-1388-4552-A072-25C67218E938}"), 19, "Waiting"));
		}
		#endregion public
	}

	/// <summary>
	/// Represents the list of categories.
	/// </summary>
	public class CategoryList : BaseList<Category>
	{
		#region internal

		internal CategoryList(CategoryCollection owner) : base(owner)
		{
		}

		internal CategoryList(CategoryList list) : base(list)
		{
		}

		/// <summary>
		/// Hides the base Owner with a typed version; the cast throws InvalidCastException if
		/// _owner holds anything other than a CategoryCollection, and yields null when _owner is
		/// null.
		/// </summary>
		internal new CategoryCollection Owner
		{
			get { return (CategoryCollection)_owner; }
		}
		#endregion internal
	}
}
