/*
 * Turns the properties of a style object into inline CSS and HTML attributes, either as a
 * declaration string (when no writer is given) or also queued on an HtmlTextWriter for the next
 * rendered tag. The entry points all funnel into doPrivateWork, which reads the style's properties
 * through TypeDescriptor and handles each known property name. When the style's own value counts
 * as empty, it falls back to the same-named property of an optional merged style. Font and
 * BorderDetailed values are handed to doFontPrivateWork and doBorderDetailedPrivateWork. The
 * static helpers decide what counts as empty and add attributes to the writer while swallowing
 * IndexOutOfRangeException.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics ;
using C1.Web.C1Input.C1Common.Convertors;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

namespace C1.Web.C1Input.C1Common
{
	/// <summary>
	/// don't document me in product help
	/// </summary>
	internal class CssStyleTranslatorHelper
	{
		#region Fields
		/// <summary>
		/// Used only to resolve BackgroundImage paths into client URLs; the constructor supplies
		/// it.
		/// </summary>
		private IC1UrlResolutionService urlResolutionService = null;
		#endregion

		#region Construct
		public CssStyleTranslatorHelper(IC1UrlResolutionService urlResolutionService)
		{
			this.urlResolutionService = urlResolutionService;
		}
		#endregion

		#region Methods

		#region External User Method
		/// <summary>
		/// Passes no writer, owner, exclusions or merged style, so only the CSS declaration string
		/// is built and nothing is rendered.
		/// </summary>
		internal String GetStyleString(Style aStyle)
		{
			return doPrivateWork(null, aStyle, null, null, null);
		}

		/// <summary>
		/// Convenience overload with no excluded property names.
		/// </summary>
		internal void AddAllNeededAttributesToRender(HtmlTextWriter writer, System.ComponentModel.IComponent aStyle, WebControl owner, System.ComponentModel.IComponent aMergedStyle)
		{
			AddAllNeededAttributesToRender(writer, aStyle, owner, null, aMergedStyle);
		}

		/// <summary>
		/// The declaration string built by doPrivateWork is discarded here; only the attributes
		/// queued on the writer matter to callers of this overload.
		/// </summary>
		internal void AddAllNeededAttributesToRender(HtmlTextWriter writer, System.ComponentModel.IComponent aStyle, WebControl owner, String[] exceptAttributes, System.ComponentModel.IComponent aMergedStyle)
		{
			this.doPrivateWork(writer, aStyle, owner, exceptAttributes, aMergedStyle);
		}
		#endregion

    /// <summary>
    /// Shared worker: with w null it only builds the declaration string, otherwise it also queues
    /// attributes on w. The string holds CSS declarations only; class, accesskey, tabindex and
    /// title go to the writer alone. Declarations appear in the order TypeDescriptor reports the
    /// properties, and any BorderDetailed output is appended last.
    /// </summary>
    private string doPrivateWork(HtmlTextWriter w, IComponent aStyle, WebControl owner, String[] exceptAttributes, IComponent aMergedStyle)
    {
      #region (0)Define needed variables

      // Replacing null with an empty array lets the exclusion loop and doBorderDetailedPrivateWork
      // read exceptAttributes.Length without null checks.
      if (exceptAttributes == null)
      {
        exceptAttributes = new String[0];
      }

      System.Text.StringBuilder result = new System.Text.StringBuilder();
      // Properties are looked up by name, so any component that exposes properties with these
      // names is handled, whatever its type.
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(aStyle);
      PropertyDescriptorCollection mergedProperties;
      // With no merged style an empty collection is used, so every mergedProperties[name] lookup
      // returns null and the fallbacks are skipped.
      if (aMergedStyle != null)
      {
        mergedProperties = TypeDescriptor.GetProperties(aMergedStyle);
      }
      else
      {
        mergedProperties = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
      }

      #region--------Deal with Class
      // Stays true unless a RegisteredCssClass is present; when it turns false, the inline styles
      // are not produced at all.
      bool cssStyleUsed = true;

      String cssClass = (String)((properties["CssClass"] == null) ? null : properties["CssClass"].GetValue(aStyle));
	    if (cssClass == null)
	    {
		    cssClass = String.Empty;
	    }

	    // A missing RegisteredCssClass property reads as "", which counts as no registered class.
	    String registeredCssClass = (String)((properties["RegisteredCssClass"] == null) ? "" : properties["RegisteredCssClass"].GetValue(aStyle));
	    // Example: CssClass "a" and RegisteredCssClass "b" give the class "a b"; CssClass "" and
	    // RegisteredCssClass "b" give just "b".
	    if (!((registeredCssClass == null) || (registeredCssClass.Length == 0)))
	    {
		    cssStyleUsed = false;
		    if (!(cssClass.Length == 0)) 
		    {
			    cssClass = cssClass + " " + registeredCssClass;
		    }
		    else 
		    {
			    cssClass = registeredCssClass;
		    }
	    }

      // The class attribute is queued whenever a writer is present and the combined class is
      // non-empty, whether or not a registered class exists.
      if (w != null && !string.IsNullOrEmpty(cssClass))
      {
		    AddAttribute(w, HtmlTextWriterAttribute.Class, cssClass);
	    }

	    // if the RegisteredCssClass is not empty, we will use CssClass ,So we needn't deal with the
	    // inner styles.
	    if (!(cssStyleUsed))
	    {
		    // Early exit: only the class attribute is rendered and the returned declaration string
		    // is empty.
		    return "";
	    }
      #endregion

      #region--------Prepare for deal with BorderDetailed as a subStyle
      // Set while looping when a BorderDetailed value is found and rendered after the loop, so
      // border detail declarations come after all other properties.
      IC1WebStyle borderDetailedSubStyle = null;
      #endregion
      #endregion

      #region (1)Use Reflection Mechanism to call all the property's get method
      // Each property is matched by name in an if/else chain; a name with no branch produces
      // nothing.
      for(int i = 0; i < properties.Count; i++)
      {
        // Style is handled even when it is not browsable; every other property must be browsable.
        if ((properties[i].IsBrowsable == true) || (properties[i].Name == "Style"))
        {
				  String propertyName0 = properties[i].Name;

          #region Skip the properties listed in exceptAttributes
          // Set to true when the property name appears in exceptAttributes; such a property is
          // skipped entirely.
          bool process = false;
          for(int j = 0; j < exceptAttributes.Length; j++)
          {
            if (propertyName0 == exceptAttributes[j])
            {
              process = true;
            }
          }
        
          if(process == false)
          {
          #endregion

					#region Main Handler
            #region case "AccessKey":
            if(propertyName0 == "AccessKey")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              // The pattern used by most branches: an empty own value falls back to the merged
              // style's property of the same name, and if that is empty too the property is
              // skipped through continue.
              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["AccessKey"] != null)
                {
                  aProperty = mergedProperties["AccessKey"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }

              String val = aProperty.ToString();

              if (w != null)
              {
                // Written only to the writer; access keys add nothing to the returned CSS string.
                AddAttribute(w, "accesskey", val);
              }
            }
            #endregion

            #region case "BackColor":
            else if(propertyName0 == "BackColor")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["BackColor"] != null)
                {
                  aProperty = mergedProperties["BackColor"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }

              // A value of any type other than Color is ignored silently, as are the mismatched
              // types in the other typed branches below.
              Type aType = aProperty.GetType();
              if (aType == typeof(System.Drawing.Color))
              {
                String val = C1WebColorConverter.ToStringHexColor((Color)aProperty);
                
                result.Append("background-color:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.BackgroundColor, val);
                }
              }
            }
            #endregion

            #region case "BackgroundImage":
            else if(propertyName0 == "BackgroundImage")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["BackgroundImage"] != null)
                {
                  aProperty = mergedProperties["BackgroundImage"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }

              Type aType = aProperty.GetType();
              if (aType == typeof(String))
              {
                // A non-empty string path is resolved through the URL service before it is wrapped
                // in url(...).
                String val = urlResolutionService.ResolveClientUrlOrResource(aProperty.ToString());

                result.Append("background-image:url(" + val + ");");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.BackgroundImage, val);
                }
              }
            }
            #endregion

            #region case "BorderColor":
            else if(propertyName0 == "BorderColor")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["BorderColor"] != null)
                {
                  aProperty = mergedProperties["BorderColor"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }

              Type aType = aProperty.GetType();
              if (aType == typeof(System.Drawing.Color))
              {
                String val = C1WebColorConverter.ToStringHexColor((Color) aProperty);

                result.Append("border-color:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.BorderColor, val);
                }
              }
            }
            #endregion

            #region case "BorderStyle":
            else if(propertyName0 == "BorderStyle")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["BorderStyle"] != null)
                {
                  aProperty = mergedProperties["BorderStyle"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }

              Type aType = aProperty.GetType();
              if (aType == typeof(System.Web.UI.WebControls.BorderStyle))
              {
                // Enum ToString gives the member name, so BorderStyle.Solid yields
                // "border-style:Solid;".
                String val = aProperty.ToString();

                result.Append("border-style:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.BorderStyle, val);
                }
              }
            }
            #endregion

            #region case "BorderWidth":
            else if(propertyName0 == "BorderWidth")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["BorderWidth"] != null)
                {
                  aProperty = mergedProperties["BorderWidth"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }

              Type aType = aProperty.GetType();
              if (aType == typeof(System.Web.UI.WebControls.Unit))
              {
                // Unit ToString gives its CSS form, so Unit.Pixel(2) yields "border-width:2px;".
                String val = aProperty.ToString();

                result.Append("border-width:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.BorderWidth, val);
                }
              }
            }
            #endregion

            #region case "BorderDetailed":
            else if (propertyName0 == "BorderDetailed")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              // IsValueEmptyOrNotSupported never treats an IC1WebStyle as empty, so a non-null
              // sub-style of that type is always kept and the merged one is used only when the own
              // value is null or of another type.
              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["BorderDetailed"] != null)
                {
                  aProperty = mergedProperties["BorderDetailed"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }

              Type aType = aProperty.GetType();

			        // Only the last BorderDetailed found is kept; it is processed after the loop.
			        if (aProperty is IC1WebStyle)
			        {
                borderDetailedSubStyle = (IC1WebStyle)aProperty;
			        }
            }
            #endregion

            #region case "ForeColor":
            else if(propertyName0 == "ForeColor")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["ForeColor"] != null)
                {
                  aProperty = mergedProperties["ForeColor"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(System.Drawing.Color))
              {
                String val = C1WebColorConverter.ToStringHexColor((Color)aProperty);
                
                result.Append("color:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.Color, val);
                }
              }
            }
            #endregion

            #region case "TabIndex":
            else if(propertyName0 == "TabIndex")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              // Short and int values never count as empty, so a numeric TabIndex never falls back
              // to the merged style; any other value type, or null, does.
              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["TabIndex"] != null)
                {
                  aProperty = mergedProperties["TabIndex"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              // A tab index of 0 adds no attribute, so the default index is left out of the
              // markup.
              if (aProperty.ToString() != "0" && aProperty.ToString() != "")
              {
                if (w != null)
                {
                  AddAttribute(w, HtmlTextWriterAttribute.Tabindex, aProperty.ToString());
                }
              }
            }
            #endregion

            #region case "Wrap":
            else if(propertyName0 == "Wrap")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              // A true bool counts as empty, so only Wrap = false, whether own or merged, gets
              // this far and becomes white-space:nowrap.
              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["Wrap"] != null)
                {
                  aProperty = mergedProperties["Wrap"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(bool))
              {
                bool val = (bool) aProperty;

                if (val == false)
                {
                  result.Append("white-space:nowrap;");
                  
                  if (w != null)
                  {
                    AddStyleAttribute(w, HtmlTextWriterStyle.WhiteSpace, "nowrap");
                  }
                }
              }
            }
            #endregion

            #region case "Font":
            else if(propertyName0 == "Font")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              // A FontInfo is never empty, so the merged Font is read separately below and passed
              // on for per-field fallback instead.
              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["Font"] != null)
                {
                  aProperty = mergedProperties["Font"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(FontInfo))
              {
                FontInfo mergedFontInfo = null;

                Object aMergedFontProperty = null;
                // The merged FontInfo is passed only when the merged style actually has a FontInfo
                // Font; otherwise doFontPrivateWork falls back to the own font for every field.
                if (mergedProperties["Font"] != null)
                {
                  aMergedFontProperty = mergedProperties["Font"].GetValue(aMergedStyle);
                }
                if ((aMergedFontProperty != null) && 
                  (aMergedFontProperty.GetType() == typeof(FontInfo)))
                {
                  mergedFontInfo = (FontInfo) aMergedFontProperty;
                }

                String val = this.doFontPrivateWork(w, (FontInfo) aProperty, owner, mergedFontInfo);
                
                result.Append(val);
              }
            }
            #endregion

            #region case "TextAlign":
            else if(propertyName0 == "TextAlign")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["TextAlign"] != null)
                {
                  aProperty = mergedProperties["TextAlign"].GetValue(aMergedStyle);
                }
            
                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(HorizontalAlign))
              {
                String val = aProperty.ToString();

                // TextAlign and HorizontalAlign both produce text-align, so a style exposing both
                // emits two text-align declarations in property order.
                result.Append("text-align:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.TextAlign, val);
                }
              }
            }
            #endregion

            #region case "ToolTip":
            else if(propertyName0 == "ToolTip")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["ToolTip"] != null)
                {
                  aProperty = mergedProperties["ToolTip"].GetValue(aMergedStyle);
                }
            
                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              // Any non-empty value type is accepted; its ToString becomes the title attribute,
              // and nothing is added to the CSS string.
              Type aType = aProperty.GetType();
              {
                {
                  String val = aProperty.ToString();
                  
                  if (w != null)
                  {
                    AddAttribute(w, "title", val);
                  }
                }
              }
            }
            #endregion

            #region case "HorizontalAlign":
            else if(propertyName0 == "HorizontalAlign")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["HorizontalAlign"] != null)
                {
                  aProperty = mergedProperties["HorizontalAlign"].GetValue(aMergedStyle);
                }
            
                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(HorizontalAlign))
              {
                String val = aProperty.ToString();
                
                result.Append("text-align:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.TextAlign, val);
                }
              }
            }
            #endregion

            #region case "VerticalAlign":
            else if(propertyName0 == "VerticalAlign")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["VerticalAlign"] != null)
                {
                  aProperty = mergedProperties["VerticalAlign"].GetValue(aMergedStyle);
                }
            
                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(VerticalAlign))
              {
                String val = aProperty.ToString();
                
                result.Append("vertical-align:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.VerticalAlign, val);
                }
              }
            }
            #endregion

            #region case "Visible":
            else if (propertyName0 == "Visible")
            {
              Object aProperty = properties[i].GetValue(aStyle);
              // There is no merged fallback here; a true Visible counts as empty and is skipped,
              // so only false reaches the display:none output.
              if (IsValueEmptyOrNotSupported(aProperty))
              {
                continue;
              }

              Type aType = aProperty.GetType();
              if (aType == typeof(bool))
              {
                bool val = (bool) aProperty;
                result.Append("display:none;");
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.Display, "none");
                }
              }
            }
            #endregion

            #region case "Height":
            else if(propertyName0 == "Height")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["Height"] != null)
                {
                  aProperty = mergedProperties["Height"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(System.Web.UI.WebControls.Unit))
              {
                String val = aProperty.ToString();

                result.Append("height:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.Height, val);
                }
              }
            }
            #endregion

            #region case "Width":
            else if(propertyName0 == "Width")
            {
              Object aProperty = properties[i].GetValue(aStyle);

              if (IsValueEmptyOrNotSupported(aProperty))
              {
                if (mergedProperties["Width"] != null)
                {
                  aProperty = mergedProperties["Width"].GetValue(aMergedStyle);
                }

                if (IsValueEmptyOrNotSupported(aProperty))
                {
                  continue;
                }
              }
              
              Type aType = aProperty.GetType();
              if (aType == typeof(System.Web.UI.WebControls.Unit))
              {
                String val = aProperty.ToString() ;

                result.Append("width:" + val + ";");
                
                if (w != null)
                {
                  AddStyleAttribute(w, HtmlTextWriterStyle.Width, val);
                }
              }
            }
            #endregion

            #region case "Style":
            else if(propertyName0 == "Style")
            {
              // The CssStyleCollection has no empty check or merged fallback; each key/value pair
              // is copied as written, e.g. key "cursor" and value "pointer" give
              // "cursor:pointer;".
              Object subValues = properties[i].GetValue(aStyle);
              if (subValues == null)
              {
                continue;
              }

              Type aType = subValues.GetType();
              if (aType == typeof(CssStyleCollection))
              {
                CssStyleCollection subStyles = (CssStyleCollection) subValues;
                foreach(Object keyString in subStyles.Keys)
                {
                  result.Append((String) keyString + ":" + subStyles[(String) keyString] + ";");

                  if (w != null)
                  {
                    // A failure when queuing a raw style key is written to the debug output and
                    // the loop goes on; the declaration has already been added to the string.
                    try
                    {
                      AddStyleAttribute(w, (string) keyString, subStyles[(String) keyString]);
                    }
                    catch (Exception ex)
                    {
                      System.Diagnostics.Debug.Write(ex.Message);
                    }
                  }
                }
              }
            }
            #endregion

            #endregion
          }
        }
      }

      // BorderDetailed is rendered only after every other property, and an HttpException from it
      // is logged to debug output so the rest of the result survives.
      if (borderDetailedSubStyle != null)
      {
		    try
		    {
          String val = this.doBorderDetailedPrivateWork(w, borderDetailedSubStyle, owner, exceptAttributes);
          result.Append(val);
        }
		    catch (System.Web.HttpException ex)
		    {
			    Debug.Write(ex.Message);
		    }
      }
      #endregion

			return result.ToString();
    }

		/// <summary>
		/// Only exclusions beginning with "skip-border-" are passed on, as keys mapped to true in a
		/// Hashtable; the sub-style reads this table both when building its string and when
		/// rendering.
		/// </summary>
		private string doBorderDetailedPrivateWork(HtmlTextWriter w, IC1WebStyle aStyle, WebControl owner, String[] exceptAttributes)
		{
			System.Collections.Hashtable exceptCollection = new System.Collections.Hashtable();
			int i;
			for (i = 0; i < exceptAttributes.Length; i++)
			{
				// Null entries are ignored; the check for null comes before StartsWith so it
				// cannot throw.
				if (exceptAttributes[i] != null && exceptAttributes[i].StartsWith("skip-border-"))
				{
					exceptCollection[exceptAttributes[i]] = true;
				}
			}

			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append(aStyle.StyleStringUsingConditionParams(exceptCollection));

			if (w != null)
			{
				// The owner is passed through for the sub-style's own rendering.
				aStyle.AddAttributesToRender(w, owner, exceptCollection);
			}

			return result.ToString();
		}

		#region Font Utilities ToString() And Add Attributes
		/// <summary>
		/// Builds font declarations one aspect at a time: weight, style, size, decoration, family.
		/// For each aspect the own FontInfo wins when set, otherwise the merged one is used. A
		/// false own Bold, Italic or decoration flag cannot cancel a true merged one, because false
		/// is treated as unset. fontInfo must be non-null.
		/// </summary>
		internal string doFontPrivateWork(HtmlTextWriter w, FontInfo fontInfo, WebControl owner, FontInfo fontInfoMrg)
		{
      // With no merged font the fallback branches test the same object again and so add nothing
      // new.
      if (fontInfoMrg == null)
      {
        fontInfoMrg = fontInfo;
      }

			System.Text.StringBuilder result = new System.Text.StringBuilder();

			if (fontInfo.Bold == true)
			{
				result.Append("font-weight:bold;");
				
				if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.FontWeight, "bold");
				}
			}
      else if (fontInfoMrg.Bold == true)
			{
        result.Append("font-weight:bold;");
				
        if (w != null)
        {
          AddStyleAttribute(w, HtmlTextWriterStyle.FontWeight, "bold");
        }
			}

			if (fontInfo.Italic == true)
			{
				result.Append("font-style:italic;");
				
				if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.FontStyle, "italic");
				}
			}
      else if (fontInfoMrg.Italic == true)
			{
				result.Append("font-style:italic;");
				
        if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.FontStyle, "italic");
				}
			}

			if (fontInfo.Size != System.Web.UI.WebControls.FontUnit.Empty)
			{
				System.Web.UI.WebControls.FontUnit fu = fontInfo.Size;
			
				// Formatted with the invariant culture so sizes such as 10.5pt keep a period as
				// the decimal separator whatever the server culture.
				String val = fu.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
				result.Append("font-size:" + val + ";");
			
				if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.FontSize, val);
				}
			}
      else if (fontInfoMrg.Size != System.Web.UI.WebControls.FontUnit.Empty)
			{
				String val = fontInfoMrg.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
				result.Append("font-size:" + val + ";");
			
				if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.FontSize, val);
				}
			}

			// Own decoration flags replace the merged ones as a group: if any own flag is set,
			// merged flags are not consulted at all.
			if ((fontInfo.Overline == true) || (fontInfo.Strikeout == true) || (fontInfo.Underline == true))
			{
				result.Append("text-decoration:");
				String style2Add = "";
				
        if (fontInfo.Overline == true)
				{
					result.Append(" overline");
					// The string gets a leading space per token while the writer value is joined
					// without one; Overline and Underline give "text-decoration: overline
					// underline;" and "overline underline".
					style2Add += (style2Add != "" ? " " : "") + "overline";
				}
				if (fontInfo.Strikeout == true)
				{
					result.Append(" line-through");
					style2Add += (style2Add != "" ? " " : "") + "line-through";
				}
				if (fontInfo.Underline == true)
				{
					result.Append(" underline");
					style2Add += (style2Add != "" ? " " : "") + "underline";
				}
				
				result.Append(";");
				
				if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.TextDecoration, style2Add);
				}
			}
      else if ((fontInfoMrg.Overline == true) || (fontInfoMrg.Strikeout == true) || (fontInfoMrg.Underline == true))
			{
				result.Append("text-decoration:");
				String style2Add = "";
				
        if (fontInfoMrg.Overline == true)
				{
					result.Append(" overline");
					style2Add += (style2Add != "" ? " " : "") + "overline";
				}
				if (fontInfoMrg.Strikeout == true)
				{
					result.Append(" line-through");
					style2Add += (style2Add != "" ? " " : "") + "line-through";
				}
        if (fontInfoMrg.Underline == true)
				{
					result.Append(" underline");
					style2Add += (style2Add != "" ? " " : "") + "underline";
				}
				
				result.Append(";");
				
				if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.TextDecoration, style2Add);
				}
			}

			// Own font names are used unless the list is empty, in which case the merged names are
			// used as a whole.
			int numFonts = fontInfo.Names.Length;
			String[ ] names = fontInfo.Names;
      if (numFonts <= 0)
      {
        numFonts = fontInfoMrg.Names.Length;
        names = fontInfoMrg.Names;
      }
      if (numFonts > 0)
			{
				result.Append("font-family:");
				String style2Add = "";
				
				// Names are joined by commas with no spaces or quoting, e.g. {"Arial","Verdana"}
				// gives "font-family:Arial,Verdana;".
				for (int i = 0; i < numFonts; i++)
				{
					if (i > 0)
					{
						result.Append(",");
						style2Add += ",";
					}
					result.Append(names[i]);
					style2Add += names[i];
				}
				
				result.Append(";");
				
				if (w != null)
				{
					AddStyleAttribute(w, HtmlTextWriterStyle.FontFamily, style2Add);
				}
			}

			return(result.ToString());
		}
		#endregion

		#endregion

		#region static methods individual call
		/// <summary>
		/// Returns true for null, for any type not listed, and for a listed type holding its unset
		/// value. Short, int, FontInfo and IC1WebStyle are never empty. A bool is "empty" when
		/// true, so only false is treated as a value worth emitting.
		/// </summary>
		internal static bool IsValueEmptyOrNotSupported(Object aValue)
		{
			if (aValue != null)
			{
				if (aValue is short)
				{
					return false;
				}

				if (aValue is int)
				{
					return false;
				}

				if (aValue is FontInfo)
				{
					return false;
				}

				if (aValue is IC1WebStyle)
				{
					return false;
				}

				if (aValue is bool)
				{
					return ((bool) aValue == true);
				}

				if (aValue is System.Drawing.Color)
				{
					// Color.Empty marks an unset color; any real color, including black, counts as
					// set.
					return ((Color) aValue == Color.Empty);
				}

				if (aValue is System.Web.UI.WebControls.Unit)
				{
					return ((Unit) aValue == System.Web.UI.WebControls.Unit.Empty);
				}

				if (aValue is String)
				{
					return ((String) aValue == String.Empty);
				}

				if (aValue is System.Web.UI.WebControls.BorderStyle)
				{
					return ((System.Web.UI.WebControls.BorderStyle) aValue == System.Web.UI.WebControls.BorderStyle.NotSet);
				}

				if (aValue is System.Web.UI.WebControls.HorizontalAlign)
				{
					return ((System.Web.UI.WebControls.HorizontalAlign) aValue == System.Web.UI.WebControls.HorizontalAlign.NotSet);
				}

				if (aValue is System.Web.UI.WebControls.VerticalAlign)
				{
					return ((System.Web.UI.WebControls.VerticalAlign) aValue == System.Web.UI.WebControls.VerticalAlign.NotSet);
				}
			}

			// Reached for null and for unlisted types, which the caller then skips or replaces
			// with the merged value.
			return true;
		}

		/// <summary>
		/// Only IndexOutOfRangeException is swallowed here and in the three helpers below; any
		/// other exception from the writer propagates to the caller.
		/// </summary>
		internal static void AddAttribute(HtmlTextWriter writer, HtmlTextWriterAttribute key, String value)
		{
			try
			{
				writer.AddAttribute(key, value);
			}
			catch (IndexOutOfRangeException)
			{
				// simply ignore
		}
	}

		/// <summary>
		/// Used for attribute names with no HtmlTextWriterAttribute member passed here, such as
		/// accesskey and title.
		/// </summary>
		internal static void AddAttribute(HtmlTextWriter writer, String name, String value)
		{
			try
			{
				writer.AddAttribute(name, value);
			}
			catch (IndexOutOfRangeException)
			{
				// simply ignore
		}
	}

		/// <summary>
		/// Queues the style on the writer; it is emitted with the next tag rendered.
		/// </summary>
		internal static void AddStyleAttribute(HtmlTextWriter writer, HtmlTextWriterStyle key, String value)
		{
			try
			{
				writer.AddStyleAttribute(key, value);
			}
			catch (IndexOutOfRangeException)
			{
				// simply ignore
			}
		}

		/// <summary>
		/// Takes a raw CSS property name, as used for keys copied from a CssStyleCollection.
		/// </summary>
		internal static void AddStyleAttribute(HtmlTextWriter writer, String key, String value)
		{
			try
			{
				writer.AddStyleAttribute(key, value);
			}
			catch (IndexOutOfRangeException)
			{
				// simply ignore
			}
		}
		#endregion
	}
}
