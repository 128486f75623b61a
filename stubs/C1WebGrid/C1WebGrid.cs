// Stand-in for the grid control C1.Web.C1WebGrid (a separate grid assembly that is not available here):
// the members and events the pages use, built on System.Web's DataGrid. DataGrid does the rendering,
// columns, data keys, paging and sorting; this class re-raises its item, pager and sort events with the
// grid's own argument types. The pager shows page numbers unless the markup sets another PagerStyle.
using System.Web.UI.WebControls;

namespace C1.Web.C1WebGrid
{
	public enum C1ListItemType { Header, Footer, Item, AlternatingItem, SelectedItem, EditItem, Separator, Pager }

	/// <summary>A row of the grid (data, header, footer or pager row).</summary>
	public class C1GridItem : DataGridItem
	{
		public C1GridItem(int itemIndex, int dataSetIndex, ListItemType itemType) : base(itemIndex, dataSetIndex, itemType) { }

		public new C1ListItemType ItemType { get { return (C1ListItemType)base.ItemType; } }
	}

	public class C1ItemEventArgs : System.EventArgs
	{
		public C1ItemEventArgs(C1GridItem item) { Item = item; }
		public C1GridItem Item { get; private set; }
	}

	public class C1CommandEventArgs : CommandEventArgs
	{
		public C1CommandEventArgs(C1GridItem item, CommandEventArgs e) : base(e) { Item = item; }
		public C1GridItem Item { get; private set; }
	}

	public class C1PageChangingEventArgs : System.EventArgs
	{
		public C1PageChangingEventArgs(int newPageIndex) { NewPageIndex = newPageIndex; }
		public int NewPageIndex { get; private set; }
	}

	public class C1SortingCommandEventArgs : System.EventArgs
	{
		public C1SortingCommandEventArgs(string sortExpression) { SortExpression = sortExpression; }
		public string SortExpression { get; private set; }
	}

	public delegate void C1ItemEventHandler(object sender, C1ItemEventArgs e);
	public delegate void C1CommandEventHandler(object sender, C1CommandEventArgs e);
	public delegate void C1PageChangingEventHandler(object sender, C1PageChangingEventArgs e);
	public delegate void C1SortingCommandEventHandler(object sender, C1SortingCommandEventArgs e);

	public class C1WebGrid : DataGrid
	{
		public C1WebGrid()
		{
			PagerStyle.Mode = PagerMode.NumericPages;
		}

		public new event C1ItemEventHandler ItemCreated;
		public new event C1CommandEventHandler ItemCommand;
		public event C1PageChangingEventHandler PageIndexChanging;
		public event C1SortingCommandEventHandler SortingCommand;

		protected override DataGridItem CreateItem(int itemIndex, int dataSourceIndex, ListItemType itemType)
		{
			return new C1GridItem(itemIndex, dataSourceIndex, itemType);
		}

		protected override void OnItemCreated(DataGridItemEventArgs e)
		{
			base.OnItemCreated(e);
			if (ItemCreated != null) ItemCreated(this, new C1ItemEventArgs((C1GridItem)e.Item));
		}

		protected override void OnItemCommand(DataGridCommandEventArgs e)
		{
			base.OnItemCommand(e);
			if (ItemCommand != null) ItemCommand(this, new C1CommandEventArgs((C1GridItem)e.Item, e));
		}

		protected override void OnPageIndexChanged(DataGridPageChangedEventArgs e)
		{
			base.OnPageIndexChanged(e);
			if (PageIndexChanging != null) PageIndexChanging(this, new C1PageChangingEventArgs(e.NewPageIndex));
		}

		protected override void OnSortCommand(DataGridSortCommandEventArgs e)
		{
			base.OnSortCommand(e);
			if (SortingCommand != null) SortingCommand(this, new C1SortingCommandEventArgs(e.SortExpression));
		}
	}
}
