/*
 * Wraps an ASP.NET ImageButton in a composite control that swaps images on mouse-over and shows a
 * separate image when disabled. Properties are kept in fields, and each accessor first calls
 * EnsureChildControls so the inner button exists. Render calls bind, which copies those fields
 * onto the inner button. Command events bubbling up from the inner button are raised again as this
 * control's Click.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CustomControls
{
	[
	ToolboxData("<{0}:ImgButton runat=server></{0}:ImgButton>")
	]
	public class ImgButton : System.Web.UI.Control,INamingContainer
	{
		/// <summary>
		/// Stays null until CreateChildControls runs, which the property accessors and Render
		/// trigger through EnsureChildControls.
		/// </summary>
		public ImageButton InnerImageButton;
		protected 	string _ImgOutUrl="";
		protected 	string _ImgOverUrl="";
		protected 	string _ImgEnabledUrl="";
		protected 	bool _Enabled=true;
		protected 	string _CssClass="";
		protected 	string _stlye="";
		protected 	string _Width="";
		protected 	string _Height="";
		protected 	string _CommandName="";
		public ImgButton()
		{
		}
		public string CommandName
		{
			get
			{
				EnsureChildControls();
				return _CommandName;
			}
			set
			{
				// The setter needs the inner button to exist because it writes the new name
				// straight to it, unlike the other setters.
				EnsureChildControls();
				_CommandName=value;
				this.InnerImageButton.CommandName=value;
			}
		}
		public string CssClass
		{
			get
			{
				EnsureChildControls();
				return _CssClass;
			}
			set
			{
				EnsureChildControls();
				_CssClass=value;
			}
		}
		public string stlye
		{
			get
			{
				EnsureChildControls();
				return _stlye;
			}
			set
			{
				EnsureChildControls();
				_stlye=value;
			}
		}
		/// <summary>
		/// Width and Height go through Convert.ToInt32 in bind, so they must be plain integers; a
		/// value such as "100px" throws FormatException.
		/// </summary>
		public string Width
		{
			get
			{
				EnsureChildControls();
				return _Width;
			}
			set
			{
				EnsureChildControls();
				_Width=value;
			}
		}
		public string Height
		{
			get
			{
				EnsureChildControls();
				return _Height;
			}
			set
			{
				EnsureChildControls();
				_Height=value;
			}
		}
		/// <summary>
		/// ImgOver  图片
		/// </summary>
		public string ImgOverUrl
		{
			get
			{
				EnsureChildControls();
				return _ImgOverUrl;
			}
			set
			{
				EnsureChildControls();
				_ImgOverUrl=value;
			}
		}
		/// <summary>
		/// ImgEnabled  图片
		/// </summary>
		public string ImgEnabledUrl
		{
			get
			{
				EnsureChildControls();
				return _ImgEnabledUrl;
			}
			set
			{
				EnsureChildControls();
				_ImgEnabledUrl=value;
			}
		}
		/// <summary>
		/// Stored only in the field; the inner button's own Enabled is not changed, and bind and
		/// Render act on this value instead.
		/// </summary>
		public bool Enabled
		{
			get
			{
				EnsureChildControls();
				return _Enabled;
			}
			set
			{
				EnsureChildControls();
				_Enabled=value;
			}
		}
		public string ImgOutUrl
		{
			get
			{
				EnsureChildControls();
				return _ImgOutUrl;
			}
			set
			{
				EnsureChildControls();
				_ImgOutUrl=value;
			}
		}
		protected override void CreateChildControls()
		{
			this.InnerImageButton=new ImageButton();
			// CommandName is copied at creation; the property setter also copies later values to the
			// inner button.
			this.InnerImageButton.CommandName=_CommandName;
			this.Controls.Add(this.InnerImageButton);
		}
		/// <summary>
		/// Any CommandEventArgs from a child is marked handled, which stops it from bubbling
		/// further. It is raised as Click with the same args, so handlers can cast e to read
		/// CommandName. Other events return false and keep bubbling.
		/// </summary>
		protected override bool OnBubbleEvent(object source, EventArgs e)
		{
			bool handled = false;

			if (e is CommandEventArgs)
			{
				CommandEventArgs ce = (CommandEventArgs)e;
				handled = true;
				OnClick(ce);
			}
			return handled;
		}
		private EventHandler Click1;
		public event EventHandler Click
		{
			add
			{
				Click1+=value;
			}
			remove
			{
				Click1-=value;
			}
		}
		protected virtual void OnClick(EventArgs e)
		{
			if(Click1!=null) Click1(this,e);
		}

		/// <summary>
		/// Sets the inner button's image to ImgOutUrl when enabled, adding onmouseover only if
		/// ImgOverUrl is set. When disabled it sets the disabled image and adds a disabled
		/// attribute. Empty strings leave the style settings untouched.
		/// </summary>
		public virtual void bind()
		{
			if(Enabled)
			{
				InnerImageButton.ImageUrl=this._ImgOutUrl;
				InnerImageButton.Attributes.Add("onmouseout","this.src='" + this._ImgOutUrl + "';");
				if(_ImgOverUrl!="")
					InnerImageButton.Attributes.Add("onmouseover","this.src='" + this._ImgOverUrl + "';");
			}
			else
			{
				if(_ImgEnabledUrl!="") InnerImageButton.ImageUrl=this._ImgEnabledUrl;
				else InnerImageButton.ImageUrl=this._ImgOutUrl;
				InnerImageButton.Attributes.Add("disabled","disabled");
			}
			if(_CssClass!="") InnerImageButton.CssClass=this._CssClass;
			if(_Width!="") InnerImageButton.Width=System.Convert.ToInt32(this._Width);
			if(_Height!="") InnerImageButton.Height=System.Convert.ToInt32(this._Height);
			if(_stlye!="") InnerImageButton.Attributes.Add("style",_stlye);
		}
		protected override void Render(HtmlTextWriter output)
		{
			this.bind();
			string rs="";
			// When disabled, the inner button is still written, hidden in a span, and a plain img
			// with the same URL and size is what shows.
			if(!Enabled)
			{
				output.Write("<span style=\"display:none\">");
				InnerImageButton.RenderControl(output);
				output.Write("</span>");
				rs="<img src=\"" + InnerImageButton.ImageUrl + "\"";
				if(_Width!="") rs=rs + " width=\"" + _Width + "\"";
				if(_Height!="") rs=rs + " height=\"" + _Height + "\"";
				rs=rs + ">";
				output.Write(rs);
			}
			else InnerImageButton.RenderControl(output);
		}
	}
}
