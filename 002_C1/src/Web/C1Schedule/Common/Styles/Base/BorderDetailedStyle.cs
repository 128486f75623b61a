/*
 * Holds per-side border color, style and width for a web control and turns them into CSS. Every
 * value lives in a StateBag that the owning control passes in, and each property reads and writes
 * one entry keyed by its own name. An absent entry reads as Color.Empty, BorderStyle.NotSet or
 * Unit.Empty. StyleStringUsingConditionParams builds a style-attribute string, and
 * AddAttributesToRender writes the same declarations to an HtmlTextWriter. Both walk the sides
 * left, right, top, bottom, and a condition table can skip any side. CopyFrom, MergeWith and Reset
 * change which entries exist, and that presence is what the rest of the class treats as set.
 */
using System;
using System.Collections;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using C1.Web.C1Input.C1Common;
using C1.Web.C1Input.C1Common.Json;
using C1.Web.C1Input.C1Common.Convertors;

namespace C1.Web.C1Schedule.Common.Styles.Base
{
        /// <summary>
        /// Exposes twelve border settings, four colors, four styles and four widths, as one
        /// expandable inner property. It holds no values of its own, so two instances built on the
        /// same StateBag see and change the same settings.
        /// </summary>
        [
        TypeConverter(typeof(ExpandableObjectConverter)),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
  public class BorderDetailedStyle : System.ComponentModel.Component, System.Web.UI.IStateManager, IC1WebStyle
  {
    /// <summary>
    /// Bag owned by the caller that stores every setting. Keys are the bare property names, so
    /// anything else writing those names into the same bag changes this style.
    /// </summary>
    private StateBag ownerViewState;
    /// <summary>
    /// The bag is not checked here; a null bag fails only on the first property access or IsSet
    /// call.
    /// </summary>
    public BorderDetailedStyle(StateBag ownerViewState)
    {
      this.ownerViewState = ownerViewState;
    }
    
    /////////////////////////////////////////////////////
    #region Properties
    /////////////////////////////////////////////////////

 
    [
    Json(true),
    DefaultValue(typeof(System.Drawing.Color), ""),
    Description("Left border color."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    TypeConverter(typeof(WebColorConverter))
    ]
    public virtual System.Drawing.Color BorderLeftColor
    {
      get {
        // Unboxing a null entry to Color would throw, so the getter checks presence first and
        // otherwise returns Color.Empty.
        if (this.IsSet("BorderLeftColor"))
          return (System.Drawing.Color)this.ownerViewState["BorderLeftColor"];
        return System.Drawing.Color.Empty ;
      }
      set {
				// Any value is stored, including Color.Empty, and from then on it counts as set
				// for IsSet, CopyFrom and MergeWith.
				ownerViewState["BorderLeftColor"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(typeof(System.Drawing.Color), ""),
    Description("Right border color."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    TypeConverter(typeof(WebColorConverter))
    ]
    public virtual System.Drawing.Color BorderRightColor
    {
      get {
        // Same presence rule as the left color; the key string must match the one used in
        // CopyFrom, MergeWith and Reset, or those methods miss this setting.
        if (this.IsSet("BorderRightColor"))
          return (System.Drawing.Color)this.ownerViewState["BorderRightColor"];
        return System.Drawing.Color.Empty ;
      }
      set {
				ownerViewState["BorderRightColor"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(typeof(System.Drawing.Color), ""),
    Description("Top border color."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    TypeConverter(typeof(WebColorConverter))
    ]
    public virtual System.Drawing.Color BorderTopColor
    {
      get {
        if (this.IsSet("BorderTopColor"))
          return (System.Drawing.Color)this.ownerViewState["BorderTopColor"];
        return System.Drawing.Color.Empty ;
      }
      set {
				ownerViewState["BorderTopColor"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(typeof(System.Drawing.Color), ""),
    Description("Bottom border color."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    TypeConverter(typeof(WebColorConverter))
    ]
    public virtual System.Drawing.Color BorderBottomColor
    {
      get {
        if (this.IsSet("BorderBottomColor"))
          return (System.Drawing.Color)this.ownerViewState["BorderBottomColor"];
        return System.Drawing.Color.Empty ;
      }
      set {
				ownerViewState["BorderBottomColor"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(BorderStyle.NotSet),
    Description("Left border style."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.BorderStyle BorderLeftStyle
    {
      get {
        // Unset reads as NotSet, but storing NotSet explicitly still creates an entry, so
        // MergeWith will no longer fill this setting from another style.
        if (this.IsSet("BorderLeftStyle"))
          return (System.Web.UI.WebControls.BorderStyle)this.ownerViewState["BorderLeftStyle"];
        return System.Web.UI.WebControls.BorderStyle.NotSet ;
      }
      set {
				ownerViewState["BorderLeftStyle"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(BorderStyle.NotSet),
    Description("Right border style."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.BorderStyle BorderRightStyle
    {
      get {
        if (this.IsSet("BorderRightStyle"))
          return (System.Web.UI.WebControls.BorderStyle)this.ownerViewState["BorderRightStyle"];
        return System.Web.UI.WebControls.BorderStyle.NotSet ;
      }
      set {
				ownerViewState["BorderRightStyle"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(BorderStyle.NotSet),
    Description("Top border style."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.BorderStyle BorderTopStyle
    {
      get {
        if (this.IsSet("BorderTopStyle"))
          return (System.Web.UI.WebControls.BorderStyle)this.ownerViewState["BorderTopStyle"];
        return System.Web.UI.WebControls.BorderStyle.NotSet ;
      }
      set {
				ownerViewState["BorderTopStyle"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(BorderStyle.NotSet),
    Description("Bottom border style."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.BorderStyle BorderBottomStyle
    {
      get {
        if (this.IsSet("BorderBottomStyle"))
          return (System.Web.UI.WebControls.BorderStyle)this.ownerViewState["BorderBottomStyle"];
        return System.Web.UI.WebControls.BorderStyle.NotSet ;
      }
      set {
				ownerViewState["BorderBottomStyle"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(typeof(System.Web.UI.WebControls.Unit), ""),
    Description("Left border width."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.Unit BorderLeftWidth
    {
      get {
        if (this.IsSet("BorderLeftWidth"))
          return (System.Web.UI.WebControls.Unit)this.ownerViewState["BorderLeftWidth"];
        return System.Web.UI.WebControls.Unit.Empty ;
      }
      set {
        // Negative lengths are dropped without error and the earlier value stays; for example,
        // setting -1px after 2px keeps 2px. Zero is stored, and so is Unit.Empty, whose Value is
        // 0.
        if( value.Value < 0 )return;
				ownerViewState["BorderLeftWidth"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(typeof(System.Web.UI.WebControls.Unit), ""),
    Description("Right border width."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.Unit BorderRightWidth
    {
      get {
        if (this.IsSet("BorderRightWidth"))
          return (System.Web.UI.WebControls.Unit)this.ownerViewState["BorderRightWidth"];
        return System.Web.UI.WebControls.Unit.Empty ;
      }
      set {
        // Same non-negative rule as the left width, applied before the entry is written.
        if( value.Value < 0 )return;
				ownerViewState["BorderRightWidth"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(typeof(System.Web.UI.WebControls.Unit), ""),
    Description("Top border width."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.Unit BorderTopWidth
    {
      get {
        if (this.IsSet("BorderTopWidth"))
          return (System.Web.UI.WebControls.Unit)this.ownerViewState["BorderTopWidth"];
        return System.Web.UI.WebControls.Unit.Empty ;
      }
      set {
        if( value.Value < 0 )return;
				ownerViewState["BorderTopWidth"] = value;
      }
    }
  
 
    [
    Json(true),
    DefaultValue(typeof(System.Web.UI.WebControls.Unit), ""),
    Description("Bottom border width."),
    NotifyParentProperty(true),
    RefreshProperties(RefreshProperties.All),
    ]
    public virtual System.Web.UI.WebControls.Unit BorderBottomWidth
    {
      get {
        if (this.IsSet("BorderBottomWidth"))
          return (System.Web.UI.WebControls.Unit)this.ownerViewState["BorderBottomWidth"];
        return System.Web.UI.WebControls.Unit.Empty ;
      }
      set {
        if( value.Value < 0 )return;
				ownerViewState["BorderBottomWidth"] = value;
      }
    }


		[
		Description("Represent resulting string what will apply to style html attribute."),
		Json(true)
		]
		public string StyleString
		{
			get
			{
				// Passes no condition table, so no side is skipped.
				return StyleStringUsingConditionParams( null );
			}
		}

		/// <summary>
		/// Retrieve current style as string, matched to css style format , like some style="background-color:red"
		/// </summary>
		/// <param name="aConditionParams">some condition play role</param>
		/// <returns>resulting string what is appropriate for assign in style html attribute.</returns>
		public virtual string StyleStringUsingConditionParams( Hashtable aConditionParams )
		{
			// A null table is replaced by an empty one, so every lookup below returns null and
			// every side is considered.
			if( aConditionParams == null ) aConditionParams = new Hashtable();
			StringBuilder lRes = new StringBuilder();

			
			#region Skip left border
			// Only the key's presence matters: any non-null value under this key, even false,
			// skips the left side entirely.
			if( aConditionParams[ "skip-border-left" ] == null )
			{
				// When all three parts qualify, one shorthand declaration is written in width,
				// style, color order. For example, 2px, Solid and a color give border-left:2px
				// Solid, then the hex form of the color, then a semicolon.
				if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftColor ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftStyle ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftWidth ) )
				{
					lRes.Append(
						"border-left:" + this.BorderLeftWidth.ToString() + " " +
						this.BorderLeftStyle.ToString() + " " +
						C1WebColorConverter.ToStringHexColor( this.BorderLeftColor ) +
						";"
						);
				}
				else
				{
					// Otherwise each qualifying part gets its own longhand declaration, in color,
					// style, width order. With only 2px and Solid set, the result is
					// border-left-style:Solid;border-left-width:2px;
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftColor ) )
					{
						lRes.Append("border-left-color:" + C1WebColorConverter.ToStringHexColor( this.BorderLeftColor ) + ";");
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftStyle ) )
					{
						lRes.Append( "border-left-style:" + this.BorderLeftStyle.ToString() + ";" );
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftWidth ) )
					{
						lRes.Append( "border-left-width:" + this.BorderLeftWidth.ToString() + ";" );
					}
				}
			}
			#endregion


			#region Skip right border
			// Right, top and bottom repeat the left-side logic with their own skip keys. A change
			// to one side must be mirrored in the other three and in AddAttributesToRender, or the
			// two outputs drift apart.
			if( aConditionParams[ "skip-border-right" ] == null )
			{
				if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightColor ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightStyle ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightWidth ) )
				{
					lRes.Append(
						"border-right:" + this.BorderRightWidth.ToString() + " " +
						this.BorderRightStyle.ToString() + " " +
						C1WebColorConverter.ToStringHexColor( this.BorderRightColor ) +
						";"
						);
				}
				else
				{
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightColor ) )
					{
						lRes.Append("border-right-color:" + C1WebColorConverter.ToStringHexColor( this.BorderRightColor ) + ";");
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightStyle ) )
					{
						lRes.Append( "border-right-style:" + this.BorderRightStyle.ToString() + ";" );
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightWidth ) )
					{
						lRes.Append( "border-right-width:" + this.BorderRightWidth.ToString() + ";" );
					}
				}
			}
			#endregion

			#region Skip top border
			if( aConditionParams[ "skip-border-top" ] == null )
			{
				if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopColor ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopStyle ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopWidth ) )
				{
					lRes.Append(
						"border-top:" + this.BorderTopWidth.ToString() + " " +
						this.BorderTopStyle.ToString() + " " +
						C1WebColorConverter.ToStringHexColor( this.BorderTopColor ) +
						";"
						);
				}
				else
				{
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopColor ) )
					{
						lRes.Append("border-top-color:" + C1WebColorConverter.ToStringHexColor( this.BorderTopColor ) + ";");
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopStyle ) )
					{
						lRes.Append( "border-top-style:" + this.BorderTopStyle.ToString() + ";" );
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopWidth ) )
					{
						lRes.Append( "border-top-width:" + this.BorderTopWidth.ToString() + ";" );
					}
				}
			}
			#endregion

			#region Skip bottom border
			if( aConditionParams[ "skip-border-bottom" ] == null )
			{
				if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomColor ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomStyle ) &&
					!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomWidth ) )
				{
					lRes.Append(
						"border-bottom:" + this.BorderBottomWidth.ToString() + " " +
						this.BorderBottomStyle.ToString() + " " +
						C1WebColorConverter.ToStringHexColor( this.BorderBottomColor ) +
						";"
						);
				}
				else
				{
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomColor ) )
					{
						lRes.Append("border-bottom-color:" + C1WebColorConverter.ToStringHexColor( this.BorderBottomColor ) + ";");
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomStyle ) )
					{
						lRes.Append( "border-bottom-style:" + this.BorderBottomStyle.ToString() + ";" );
					}
					if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomWidth ) )
					{
						lRes.Append( "border-bottom-width:" + this.BorderBottomWidth.ToString() + ";" );
					}
				}
			}
			#endregion



			// Declarations follow one another in left, right, top, bottom order, joined only by
			// their own semicolons.
			return lRes.ToString();
		}


		/// <summary>
		/// Writes the same declarations as StyleStringUsingConditionParams, but as separate style
		/// attributes on the writer. It uses the same skip keys and the same shorthand-or-longhand
		/// choice for each side.
		/// </summary>
		public virtual void AddAttributesToRender( HtmlTextWriter w, System.Web.UI.WebControls.WebControl owner, Hashtable aConditionParams )
		{
			// Any exception inside is caught and discarded, so attributes added before the failure
			// stay on the writer and the caller gets no signal.
			try
			{
				// A null writer returns before any setting is read.
				if( w == null )
					return;
				// As in the string builder, an empty table means no side is skipped.
				if( aConditionParams == null ) aConditionParams = new Hashtable();

				#region Skip left border
				if( aConditionParams[ "skip-border-left" ] == null )
				{
					if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftColor ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftStyle ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftWidth ) )
					{
						// The shorthand value has no trailing semicolon here, because the helper
						// receives the attribute name and value separately.
						CssStyleTranslatorHelper.AddStyleAttribute( w, "border-left", 
							this.BorderLeftWidth.ToString() + " " +
							this.BorderLeftStyle.ToString() + " " +
							C1WebColorConverter.ToStringHexColor( this.BorderLeftColor )
							);
					}
					else
					{
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftColor ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-left-color", C1WebColorConverter.ToStringHexColor( this.BorderLeftColor ) );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftStyle ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-left-style",  this.BorderLeftStyle.ToString()  );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderLeftWidth ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-left-width", this.BorderLeftWidth.ToString() );
						}
					}
				}
				#endregion


				#region Skip right border
				// Mirrors the left-side block with the right-side keys; keep both render paths in
				// step.
				if( aConditionParams[ "skip-border-right" ] == null )
				{
					if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightColor ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightStyle ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightWidth ) )
					{
						CssStyleTranslatorHelper.AddStyleAttribute( w, "border-right",
							this.BorderRightWidth.ToString() + " " +
							this.BorderRightStyle.ToString() + " " +
							C1WebColorConverter.ToStringHexColor( this.BorderRightColor )
							);
					}
					else
					{
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightColor ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-right-color", C1WebColorConverter.ToStringHexColor( this.BorderRightColor ) );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightStyle ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-right-style",  this.BorderRightStyle.ToString()  );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderRightWidth ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-right-width", this.BorderRightWidth.ToString() );
						}
					}
				}
				#endregion

				#region Skip top border
				if( aConditionParams[ "skip-border-top" ] == null )
				{
					if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopColor ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopStyle ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopWidth ) )
					{
						CssStyleTranslatorHelper.AddStyleAttribute( w, "border-top",
							this.BorderTopWidth.ToString() + " " +
							this.BorderTopStyle.ToString() + " " +
							C1WebColorConverter.ToStringHexColor( this.BorderTopColor )
							);
					}
					else
					{
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopColor ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-top-color", C1WebColorConverter.ToStringHexColor( this.BorderTopColor ) );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopStyle ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-top-style",  this.BorderTopStyle.ToString()  );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderTopWidth ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-top-width", this.BorderTopWidth.ToString() );
						}
					}
				}
				#endregion

				#region Skip bottom border
				if( aConditionParams[ "skip-border-bottom" ] == null )
				{
					if( !CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomColor ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomStyle ) &&
						!CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomWidth ) )
					{
						CssStyleTranslatorHelper.AddStyleAttribute( w, "border-bottom",
							this.BorderBottomWidth.ToString() + " " +
							this.BorderBottomStyle.ToString() + " " +
							C1WebColorConverter.ToStringHexColor( this.BorderBottomColor )
							);
					}
					else
					{
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomColor ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-bottom-color", C1WebColorConverter.ToStringHexColor( this.BorderBottomColor ) );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomStyle ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-bottom-style",  this.BorderBottomStyle.ToString()  );
						}
						if( ! CssStyleTranslatorHelper.IsValueEmptyOrNotSupported( this.BorderBottomWidth ) )
						{
							CssStyleTranslatorHelper.AddStyleAttribute( w, "border-bottom-width", this.BorderBottomWidth.ToString() );
						}
					}
				}
				#endregion


			}catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// Renders every side, because the null table becomes an empty one in the main overload.
		/// </summary>
		public virtual void AddAttributesToRender( HtmlTextWriter w, System.Web.UI.WebControls.WebControl owner  )
		{
			AddAttributesToRender( w, owner, null );
		}


		/// <summary>
		/// Overwrites each setting that s has set and leaves the others untouched, so values
		/// already set here lose, unlike in MergeWith. A null source does nothing.
		/// </summary>
		public void CopyFrom( BorderDetailedStyle s )
		{
			if ( s != null )
			{
				if( s.IsSet( "BorderLeftColor" ) ) this.BorderLeftColor = s.BorderLeftColor ;
			if( s.IsSet( "BorderRightColor" ) ) this.BorderRightColor = s.BorderRightColor ;
			if( s.IsSet( "BorderTopColor" ) ) this.BorderTopColor = s.BorderTopColor ;
			if( s.IsSet( "BorderBottomColor" ) ) this.BorderBottomColor = s.BorderBottomColor ;
			if( s.IsSet( "BorderLeftStyle" ) ) this.BorderLeftStyle = s.BorderLeftStyle ;
			if( s.IsSet( "BorderRightStyle" ) ) this.BorderRightStyle = s.BorderRightStyle ;
			if( s.IsSet( "BorderTopStyle" ) ) this.BorderTopStyle = s.BorderTopStyle ;
			if( s.IsSet( "BorderBottomStyle" ) ) this.BorderBottomStyle = s.BorderBottomStyle ;
			// Widths go through the setter, so the non-negative rule also applies to copied
			// values.
			if( s.IsSet( "BorderLeftWidth" ) ) this.BorderLeftWidth = s.BorderLeftWidth ;
			if( s.IsSet( "BorderRightWidth" ) ) this.BorderRightWidth = s.BorderRightWidth ;
			if( s.IsSet( "BorderTopWidth" ) ) this.BorderTopWidth = s.BorderTopWidth ;
			if( s.IsSet( "BorderBottomWidth" ) ) this.BorderBottomWidth = s.BorderBottomWidth ;
		}
		}


		/// <summary>
		/// Fills only gaps: a setting is taken from s when s has it and this style does not. For
		/// example, if this style has a left color and s has a left color and a left width, only
		/// the width is added.
		/// </summary>
		public void MergeWith( BorderDetailedStyle s )
		{
			if ( s != null )
			{
				if( s.IsSet( "BorderLeftColor" ) && ! this.IsSet( "BorderLeftColor" ) ) this.BorderLeftColor = s.BorderLeftColor ;
			if( s.IsSet( "BorderRightColor" ) && ! this.IsSet( "BorderRightColor" )) this.BorderRightColor = s.BorderRightColor ;
			if( s.IsSet( "BorderTopColor" ) && ! this.IsSet( "BorderTopColor" )) this.BorderTopColor = s.BorderTopColor ;
			if( s.IsSet( "BorderBottomColor" ) && ! this.IsSet( "BorderBottomColor" )) this.BorderBottomColor = s.BorderBottomColor ;
			if( s.IsSet( "BorderLeftStyle" ) && ! this.IsSet( "BorderLeftStyle" )) this.BorderLeftStyle = s.BorderLeftStyle ;
			if( s.IsSet( "BorderRightStyle" ) && ! this.IsSet( "BorderRightStyle" )) this.BorderRightStyle = s.BorderRightStyle ;
			if( s.IsSet( "BorderTopStyle" ) && ! this.IsSet( "BorderTopStyle" )) this.BorderTopStyle = s.BorderTopStyle ;
			if( s.IsSet( "BorderBottomStyle" ) && ! this.IsSet( "BorderBottomStyle" )) this.BorderBottomStyle = s.BorderBottomStyle ;
			if( s.IsSet( "BorderLeftWidth" ) && ! this.IsSet( "BorderLeftWidth" )) this.BorderLeftWidth = s.BorderLeftWidth ;
			if( s.IsSet( "BorderRightWidth" ) && ! this.IsSet( "BorderRightWidth" )) this.BorderRightWidth = s.BorderRightWidth ;
			if( s.IsSet( "BorderTopWidth" ) && ! this.IsSet( "BorderTopWidth" )) this.BorderTopWidth = s.BorderTopWidth ;
			if( s.IsSet( "BorderBottomWidth" ) && ! this.IsSet( "BorderBottomWidth" )) this.BorderBottomWidth = s.BorderBottomWidth ;
			}
		}


		/// <summary>
		/// Reset all properties to not setted values.
		/// </summary>
		public void Reset()
		{
			// Removing entries, rather than storing defaults, returns each setting to unset, so a
			// later MergeWith can fill it again. The bag belongs to the owner, so the owner sees
			// the removal too.
			if( this.IsSet( "BorderLeftColor" ) ) this.ownerViewState.Remove( "BorderLeftColor" );
			if( this.IsSet( "BorderRightColor" ) ) this.ownerViewState.Remove( "BorderRightColor" );
			if( this.IsSet( "BorderTopColor" ) ) this.ownerViewState.Remove( "BorderTopColor" );
			if( this.IsSet( "BorderBottomColor" ) ) this.ownerViewState.Remove( "BorderBottomColor" );
			if( this.IsSet( "BorderLeftStyle" ) ) this.ownerViewState.Remove( "BorderLeftStyle" );
			if( this.IsSet( "BorderRightStyle" ) ) this.ownerViewState.Remove( "BorderRightStyle" );
			if( this.IsSet( "BorderTopStyle" ) ) this.ownerViewState.Remove( "BorderTopStyle" );
			if( this.IsSet( "BorderBottomStyle" ) ) this.ownerViewState.Remove( "BorderBottomStyle" );
			if( this.IsSet( "BorderLeftWidth" ) ) this.ownerViewState.Remove( "BorderLeftWidth" );
			if( this.IsSet( "BorderRightWidth" ) ) this.ownerViewState.Remove( "BorderRightWidth" );
			if( this.IsSet( "BorderTopWidth" ) ) this.ownerViewState.Remove( "BorderTopWidth" );
			if( this.IsSet( "BorderBottomWidth" ) ) this.ownerViewState.Remove( "BorderBottomWidth" );
			
		}




    /////////////////////////////////////////////////////
    #endregion
    /////////////////////////////////////////////////////

    private bool IsSet(string propName)
    {
      // Presence test behind every getter and behind the copy, merge and reset methods. A property
      // counts as set whenever its key maps to a non-null value, whatever that value is.
      return (this.ownerViewState[propName] != null);
    }
    
    /////////////////////////////////////////////////////
    #region IStateManager implementation
    /////////////////////////////////////////////////////

    public override string ToString()
    {
      // Returns the built CSS string, so string conversion and concatenation show the style
      // declarations.
      return this.StyleString;
    }
    
    
    

    [Browsable(false)]
    public bool IsTrackingViewState 
    {
      // Reports no tracking, since the settings live in the owner's bag and persist with it rather
      // than through these methods.
      get { return  false; }
    }
    /// <summary>
    /// Nothing is restored here, because every value is read from the owner's bag.
    /// </summary>
    public void LoadViewState(object state)
    {
    }
    public object SaveViewState()
    {
      // Returns a new empty object on each call, carrying no data.
      return new Object();
    }
    public void TrackViewState()
    {
    }

    /////////////////////////////////////////////////////
    #endregion
    /////////////////////////////////////////////////////
  
  }

}
