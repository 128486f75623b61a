namespace C1.C1Schedule
{
	#region Using directives

	using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Design;

	#endregion

	/// <summary>
	/// Configures mapping of the categories.
	/// </summary>
	[ToolboxItem(false)]
	public class CategoryMappingCollection : MappingCollectionBase<Category>
	{
		// main data
		private MappingInfo _textMapping;

		// caption
		private MappingInfo _captionMapping;

		/// <summary>
		/// Initializes new instance of the <see cref="CategoryMappingCollection"/> class.
		/// </summary>
		public CategoryMappingCollection()
			: base()
		{
			// Text
			_textMapping = this.Add(typeof(Category), "Text", true, "");
			// menu caption
			_captionMapping = this.Add(typeof(Category), "MenuCaption", false, ""); 
		}
		/// <summary>
		/// Gets the mapping info of "Text" property used to map categories' Text to the data source.
		/// </summary>
		[Category("Mapping")]
		[Description("Allows the Text property of the object to be bound to appropriate field in the data source.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MappingInfo TextMapping
		{
			get { return _textMapping; }
		}
		/// <summary>
		/// Gets the mapping info of "MenuCaption" property used to map categories' MenuCaption to the data source.
		/// </summary>
		[Category("Mapping")]
		[Description("Allows the MenuCaption property of the object to be bound to appropriate field in the data source.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MappingInfo CaptionMapping
		{
			get { return _captionMapping; }
		}

		/// <summary>
		/// Text is always read because its mapping is required; MenuCaption is read only when
		/// mapped.
		/// </summary>
		internal override bool ReadObject(Category internalObject, object boundObject, bool raiseChanged)
		{
			// read main data first
			bool isChanged = false;
			// The setter call comes before the || so it runs even when isChanged is already true.
			isChanged = internalObject.SetText((string)_textMapping.GetPropertyValue(boundObject)) || isChanged;
			// The base class raises OnChanged only if text or caption changed here, the Id or
			// Index also changed, and the caller asked for it.
			if (_captionMapping.IsMapped)
				isChanged = internalObject.SetMenuCaption((string)_captionMapping.GetPropertyValue(boundObject)) || isChanged;

			// read Id
			return base.ReadObject(internalObject, boundObject, isChanged ? raiseChanged : false);
		}

		internal override void WriteObject(Category internalObject, object boundObject)
		{
			// Id and Index are written before Text and MenuCaption.
			base.WriteObject(internalObject, boundObject);
			// save data
			_textMapping.SetPropertyValue(boundObject, internalObject.Text);
			_captionMapping.SetPropertyValue(boundObject, internalObject.MenuCaption);
		}
	}
}
