using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml;

namespace C1.C1Schedule
{
	/// <summary>
	/// The base for the named lookup objects of a schedule (categories, contacts, labels, resources
	/// and statuses): a text, a menu caption, a color and a brush.
	/// </summary>
	[Serializable]
	public class BaseObject : BasePersistableObject, ISerializable
	{
		#region fields
		private string _text = "";
		private string _menuCaption = "";
		private Color _color = PlatformIndependenceHelper.GetColor(0xFFFFFF);
		private C1Brush _brush;
		#endregion

		#region constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="BaseObject"/> class.
		/// </summary>
		public BaseObject()
		{
		}

		/// <summary>
		/// Initializes a new instance with the specified text, also used as the menu caption.
		/// </summary>
		public BaseObject(string text)
			: this(text, text)
		{
		}

		/// <summary>
		/// Initializes a new instance with the specified text and menu caption.
		/// </summary>
		public BaseObject(string text, string menuCaption)
		{
			_text = text ?? "";
			_menuCaption = menuCaption ?? "";
		}

		/// <summary>
		/// Initializes a new instance with the specified color, text and menu caption.
		/// </summary>
		public BaseObject(Color color, string text, string menuCaption)
			: this(text, menuCaption)
		{
			_color = color;
			_brush = new C1Brush(color);
		}

		/// <summary>
		/// Initializes a new instance from serialized data.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected BaseObject(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			_text = info.GetString("text");
			_menuCaption = info.GetString("menuCaption");
			_color = ParseColor(info.GetString("color"));
			_brush = (C1Brush)info.GetValue("brush", typeof(C1Brush));
		}
		#endregion

		#region object model
		/// <summary>
		/// Gets or sets the text of the object.
		/// </summary>
		[DefaultValue("")]
		public string Text
		{
			get { return _text; }
			set
			{
				if (SetText(value))
					OnPropertyChanged("Text");
			}
		}

		/// <summary>
		/// Gets or sets the caption shown for the object in menus.
		/// </summary>
		[DefaultValue("")]
		public string MenuCaption
		{
			get { return _menuCaption; }
			set
			{
				if (SetMenuCaption(value))
					OnPropertyChanged("MenuCaption");
			}
		}

		/// <summary>
		/// Gets or sets the color of the object.
		/// </summary>
		public Color Color
		{
			get { return _color; }
			set
			{
				if (SetColor(value))
					OnPropertyChanged("Color");
			}
		}

		/// <summary>
		/// Gets or sets the brush used to paint the object.
		/// </summary>
		[Browsable(false)]
		public C1Brush Brush
		{
			get { return _brush; }
			set
			{
				if (_brush != value)
				{
					_brush = value;
					OnPropertyChanged("Brush");
				}
			}
		}

		/// <summary>
		/// Returns the text of the object.
		/// </summary>
		public override string ToString()
		{
			return _text;
		}

		/// <summary>
		/// Loads Id, Index, Text, MenuCaption and Color from the element written by <see cref="ToXml"/>.
		/// </summary>
		public override bool FromXml(XmlNode node)
		{
			bool changed = false;
			XmlAttribute attr = node.Attributes["Id"];
			if (attr != null && !Id.Equals(new Guid(attr.Value)))
			{
				SetId(new Guid(attr.Value));
				changed = true;
			}
			attr = node.Attributes["Index"];
			if (attr != null && Index != int.Parse(attr.Value, CultureInfo.InvariantCulture))
			{
				SetIndex(int.Parse(attr.Value, CultureInfo.InvariantCulture));
				changed = true;
			}
			XmlNode temp = node.SelectSingleNode("Text");
			changed |= SetText(temp == null ? "" : temp.InnerText);
			temp = node.SelectSingleNode("MenuCaption");
			changed |= SetMenuCaption(temp == null ? "" : temp.InnerText);
			temp = node.SelectSingleNode("Color");
			if (temp != null)
				changed |= SetColor(ParseColor(temp.InnerText));
			return changed;
		}

		/// <summary>
		/// Writes the object as an element named after its type (Category, Contact, Label, Resource or Status).
		/// </summary>
		public override void ToXml(XmlWriter writer)
		{
			writer.WriteStartElement(GetType().Name);
			writer.WriteAttributeString("Id", Id.ToString());
			writer.WriteAttributeString("Index", Index.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("Text", _text);
			writer.WriteElementString("MenuCaption", _menuCaption);
			writer.WriteElementString("Color", C1Brush.GetARGBstring(_color));
			writer.WriteEndElement();
		}
		#endregion

		#region internal
		/// <summary>
		/// Raised after a change made outside an edit, or once at the end of an edit; the owning
		/// collection listens to it.
		/// </summary>
		[field: NonSerialized]
		internal event EventHandler Changed;

		internal bool SetText(string value)
		{
			return SetString(ref _text, value);
		}

		internal bool SetMenuCaption(string value)
		{
			return SetString(ref _menuCaption, value);
		}

		// a null value is kept as an empty string; true when the value changed
		private static bool SetString(ref string field, string value)
		{
			if (value == null) value = "";
			if (field == value)
				return false;
			field = value;
			return true;
		}

		internal bool SetColor(Color value)
		{
			if (_color.ToArgb() == value.ToArgb())
				return false;
			_color = value;
			return true;
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			if (!IsEdit && Changed != null)
				Changed(this, EventArgs.Empty);
		}

		private static Color ParseColor(string argb)
		{
			return (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(argb);
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
			info.AddValue("text", _text);
			info.AddValue("menuCaption", _menuCaption);
			info.AddValue("color", C1Brush.GetARGBstring(_color));
			info.AddValue("brush", _brush, typeof(C1Brush));
		}
		#endregion
	}
}
