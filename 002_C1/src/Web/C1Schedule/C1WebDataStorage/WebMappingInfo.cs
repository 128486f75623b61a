using System;
using System.ComponentModel;
using System.Web.UI;
using C1.C1Schedule;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
	/// <summary>
	/// Web face of one field mapping. The mapping name lives in the owning storage's view state
	/// under a fixed key and is handed on to the wrapped storage mapping.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebMappingInfo
	{
		private MappingInfo mappingInfo;
		private string viewStateKey;
		private StateBag viewState;

		/// <summary>
		/// A name already held in view state is applied to the wrapped mapping at once.
		/// </summary>
		public WebMappingInfo(MappingInfo mappingInfo, string viewStateKey, StateBag viewState)
		{
			this.mappingInfo = mappingInfo;
			this.viewStateKey = viewStateKey;
			this.viewState = viewState;
			string name = viewState[viewStateKey] as string;
			if (name != null)
				mappingInfo.MappingName = name;
		}

		/// <summary>
		/// Name of data field or property to be bound to this object; empty when unmapped.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Description("Name of data field or property to be bound to this object.")]
		public string MappingName
		{
			get
			{
				string name = viewState[viewStateKey] as string;
				return name ?? "";
			}
			set
			{
				if (value == null)
					value = "";
				viewState[viewStateKey] = value;
				mappingInfo.MappingName = value;
			}
		}

		/// <summary>
		/// Name of the property which should be mapped.
		/// </summary>
		[Browsable(false)]
		public string PropertyName
		{
			get { return mappingInfo.PropertyName; }
		}

		/// <summary>
		/// Indicates if mapping for this property is required or optional.
		/// </summary>
		[Browsable(false)]
		public bool Required
		{
			get { return mappingInfo.Required; }
		}

		/// <summary>
		/// Type of data field or property which can be bound to this object.
		/// </summary>
		[Browsable(false)]
		public Type DataType
		{
			get { return mappingInfo.DataType; }
		}

		public override string ToString()
		{
			return MappingName;
		}
	}
}
