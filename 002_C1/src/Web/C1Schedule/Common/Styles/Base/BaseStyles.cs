namespace C1.Web.C1Schedule.Common.Styles.Base
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design;
    using System.ComponentModel;
    using C1.Web.C1Input.C1Common;
    using C1.Web.C1Input.C1Common.Json;

    /// <summary>
    /// BaseStyle for table item.
    /// </summary>
    [
    PersistenceMode( PersistenceMode.InnerProperty ),
    TypeConverter( typeof( ExpandableObjectConverter ) )
    ]
    public class C1TableItemStyle : TableItemStyle
    {
        #region Private fields.
        /// <summary>
        /// Created on first access to BorderDetailed and bound to this style's ViewState, so
        /// per-side border values persist with the rest of the style.
        /// </summary>
        BorderDetailedStyle _BorderDetailedStyle = null;
        CssStyleTranslatorHelper _CssStyleTranslatorHelper = null;
        #endregion

        #region Constructor.
        /// <summary>
        /// Constructor.
        /// </summary>
        internal C1TableItemStyle( CssStyleTranslatorHelper aCssStyleTranslatorHelper )
        {
            // May be null, as the backup copies in C1ButtonStyle are. In that case StyleString
            // returns an empty string and AddAttributesToRender writes nothing.
            _CssStyleTranslatorHelper = aCssStyleTranslatorHelper;
        }
        #endregion

        #region Basic properties.
        /// <summary>
        /// ForeColor.
        /// </summary>
        [
        Description( "Gets or sets the foreground color." ),
        NotifyParentProperty( true ),
        TypeConverter( typeof( WebColorConverter ) ),
        Json( true ),
        ]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// BackColor.
        /// </summary>
        [
        Description( "Gets or sets the background color." ),
        NotifyParentProperty( true ),
        TypeConverter( typeof( WebColorConverter ) ),
        Json( true )
        ]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// BorderColor.
        /// </summary>
        [
        Description( "Gets or sets the border color." ),
        NotifyParentProperty( true ),
        Json( true )
        ]
        public new Color BorderColor
        {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }

        /// <summary>
        /// BorderStyle.
        /// </summary>
        [
        Description( "Gets or sets the border style." ),
        NotifyParentProperty( true ),
        Json( true )
        ]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// BorderWidth.
        /// </summary>
        [
        Description( "Gets or sets the border width." ),
        NotifyParentProperty( true ),
        Json( true ),
        ]
        public new Unit BorderWidth
        {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }

        /// <summary>
        /// CssClass.
        /// </summary>
        [
        Description( "Gets or sets the cascading style sheet (CSS) class rendered on the client." ),
        NotifyParentProperty( true ),
        RefreshProperties( RefreshProperties.All ),
        DefaultValue( "" ),
        Json( true ),
        ]
        public new string CssClass
        {
            get { return base.CssClass; }
            set { base.CssClass = value; }
        }

        /// <summary>
        /// Height.
        /// </summary>
        [
        Description( "Height." ),
        NotifyParentProperty( true ),
        Json( true ),
        ]
        public virtual new Unit Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        /// <summary>
        /// Width.
        /// </summary>
        [
        Description( "Width." ),
        NotifyParentProperty( true ),
        Json( true ),
        ]
        public virtual new Unit Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        /// <summary>
        /// HorizontalAlign.
        /// </summary>
        [
        Description( "Gets or sets the horizontal alignment of the contents in a cell." ),
        NotifyParentProperty( true ),
        Json( true ),
        ]
        public override HorizontalAlign HorizontalAlign
        {
            get { return base.HorizontalAlign; }
            set { base.HorizontalAlign = value; }
        }

        /// <summary>
        /// VerticalAlign.
        /// </summary>
        [
        Description( "Gets or sets the vertical alignment of the contents in a cell." ),
        NotifyParentProperty( true ),
        Json( true ),
        ]
        public override VerticalAlign VerticalAlign
        {
            get { return base.VerticalAlign; }
            set { base.VerticalAlign = value; }
        }

        /// <summary>
        /// Wrap.
        /// </summary>
        [
        Description( "Gets or sets a value indicating whether the contents of a cell wrap in the cell." ),
        NotifyParentProperty( true ),
        Json( true ),
        ]
        public override bool Wrap
        {
            get { return base.Wrap; }
            set { base.Wrap = value; }
        }
        #endregion

        #region Additional properties.
        /// <summary>
        /// Gets or sets url to background image.
        /// </summary>
        [
        Description( "URL to background image." ),
        NotifyParentProperty( true ),
        DefaultValue( "" ),
        Category( "Style" ),
        Editor( typeof( ImageUrlEditor ), typeof( UITypeEditor ) ),
        Json( true ),
        ]
        public virtual string BackgroundImage
        {
            get
            {
                // A missing entry reads as an empty string. The setter stores whatever it is
                // given, an empty string included, and IsSet then reports the property as set.
                object o = ViewState[ "BackgroundImage" ];
                if ( o == null ) return "";
                else return ( string )o;
            }
            set { ViewState[ "BackgroundImage" ] = value; }
        }

        /// <summary>
        /// Gets component representing style for each border side.
        /// </summary>
        [
        Description( "Style for each border side." ),
        NotifyParentProperty( true ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
        Category( "Appearance" ),
        Json( true ),
        ]
        public virtual BorderDetailedStyle BorderDetailed
        {
            get
            {
                // The wrapper is created once per style instance and reads and writes the same
                // ViewState, so holding the returned object is equivalent to going through this
                // property.
                if ( _BorderDetailedStyle == null )
                {
                    _BorderDetailedStyle = new BorderDetailedStyle( ViewState );
                }
                return _BorderDetailedStyle;
            }
        }

        /// <summary>
        /// Gets string represent the resulting style string,
        /// what will apply to style html attribute.
        /// </summary>
        [
        Description( "Represent resulting string what will apply to style html attribute." ),
        Json( true ),
        ]
        public virtual string StyleString
        {
            get
            {
                // Without a translator there is nothing to build the string from, so callers get
                // an empty string rather than null.
                if ( _CssStyleTranslatorHelper != null )
                {
                    return _CssStyleTranslatorHelper.GetStyleString( this );
                }
                return "";
            }
        }
        #endregion

        #region Overridden methods.
        ///<summary>
        /// Adds HTML attributes and styles that need to be rendered to the specified <see cref="T:System.Web.UI.HtmlTextWriter"></see> object. This method is used primarily by control developers.
        ///</summary>
        ///<param name="writer">An <see cref="T:System.Web.UI.HtmlTextWriter"></see> that represents the output stream to render HTML content to on the client. </param>
        ///<param name="owner">A <see cref="T:System.Web.UI.WebControls.WebControl"></see> that represents the ASP.NET server control to which this style applies.These styles represent the rendering styles of the owner control. </param>
        public override void AddAttributesToRender( HtmlTextWriter writer, WebControl owner )
        {
            // All rendering goes through the translator. Without one, this override writes no
            // attributes at all, not even the ones the base TableItemStyle would write.
            if ( _CssStyleTranslatorHelper != null )
            {
                _CssStyleTranslatorHelper.AddAllNeededAttributesToRender( writer, this, owner, null );
            }
        }

        /// <summary>
        /// Copies the non-blank elements of the specified style to this
        /// style, overwriting any existing style elements.
        /// </summary>
        public override void CopyFrom( Style s )
        {
            // A null source leaves this style unchanged.
            if ( s == null ) return;

            base.CopyFrom( s );
            // Only another C1TableItemStyle carries BackgroundImage and per-side borders. Any
            // other Style contributes just the base elements copied above.
            if ( s is C1TableItemStyle )
            {
                C1TableItemStyle cs = ( C1TableItemStyle )s;
                // The value is copied only when the source has an entry, so an unset source image
                // does not clear this style's image.
                if ( cs.IsSet( "BackgroundImage" ) ) BackgroundImage = cs.BackgroundImage;
                BorderDetailed.CopyFrom( cs.BorderDetailed );
            }
        }

        /// <summary>
        /// Combines the elements set in the specified style into this style,
        /// keeping the elements already set in this style.
        /// </summary>
        public override void MergeWith( Style s )
        {
            if ( s == null ) return;

            base.MergeWith( s );
            // Merging keeps this style's own values. The source image is taken only when the
            // source has one and this style does not.
            if ( s is C1TableItemStyle )
            {
                C1TableItemStyle cs = ( C1TableItemStyle )s;
                if ( cs.IsSet( "BackgroundImage" ) && ! IsSet( "BackgroundImage" ) ) BackgroundImage = cs.BackgroundImage;
                BorderDetailed.MergeWith( cs.BorderDetailed );
            }
        }

        /// <summary>
        /// Resets all of the style elements to an empty state (which is not displayed).
        /// </summary>
        public override void Reset()
        {
            // BackgroundImage and the per-side borders are cleared before the base elements, so
            // after Reset IsSet("BackgroundImage") is false and IsEmpty depends on the base alone.
            if ( IsSet( "BackgroundImage" ) ) this.ViewState.Remove( "BackgroundImage" );
            BorderDetailed.Reset();
            base.Reset();
        }

        /// <summary>
        /// Determines whether the style differs from a blank style.
        /// </summary>
        /// <remarks>
        /// This property is used by controls and other places to control only
        /// rendering those styles that have explicit settings.
        /// </remarks>
        public override bool IsEmpty
        {
            // A style with only a background image still counts as non-empty, so controls that
            // skip empty styles still render it.
            get { return base.IsEmpty && ( ! IsSet( "BackgroundImage" ) ); }
        }
        #endregion

        #region Helpful methods.
        /// <summary>
        /// True when ViewState holds any entry for the name, even an empty string. This is how
        /// CopyFrom, MergeWith and Reset tell an explicit setting from a default.
        /// </summary>
        internal bool IsSet( string propName )
        {
            return ( ViewState[ propName ] != null );
        }

        /// <summary>
        /// Returns an empty string, so the expandable entry for this style shows no summary text
        /// next to its name.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
        #endregion
    }

    public class C1ButtonStyle : C1TableItemStyle
    {
        #region Constructor.
        /// <summary>
        /// Constructor.
        /// </summary>
        internal C1ButtonStyle( CssStyleTranslatorHelper aCssStyleTranslatorHelper ):base(aCssStyleTranslatorHelper)
        {
        }
        #endregion

        #region Basic overriden properties.
        /// <summary>
        /// Height.
        /// </summary>
        [
        Browsable( false ), 
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public new Unit Height
        {
            // Hidden from the designer and not serialized, although it still reads and writes the
            // base Height.
            get { return base.Height; }
            set { base.Height = value; }
        }

        /// <summary>
        /// Gets or sets horizontal align.
        /// </summary>
        [
        Description( "Horizontal align." ),
        NotifyParentProperty( true ),
        DefaultValue( typeof( HorizontalAlign ), "Center" ),
        Json( true ),
        ]
        public new HorizontalAlign HorizontalAlign
        {
            get
            {
                HorizontalAlign ha = base.HorizontalAlign;
                // NotSet is reported as Center, which matches the DefaultValue attribute. A value
                // that was never set is therefore not written to markup, and the button still
                // reads as centred.
                if ( ha == System.Web.UI.WebControls.HorizontalAlign.NotSet )
                {
                    return System.Web.UI.WebControls.HorizontalAlign.Center;
                }
                return base.HorizontalAlign;
            }
            set { base.HorizontalAlign = value; }
        }

        /// <summary>
        /// Gets or sets vertical align.
        /// </summary>
        [
        Description( "Vertical align." ),
        NotifyParentProperty( true ),
        DefaultValue( typeof( VerticalAlign ), "Middle" ),
        Json( true ),
        ]
        public new VerticalAlign VerticalAlign
        {
            get
            {
                VerticalAlign value = base.VerticalAlign;
                // NotSet is reported as Middle, which matches the DefaultValue attribute, for the
                // same reason as HorizontalAlign.
                if ( value == System.Web.UI.WebControls.VerticalAlign.NotSet )
                {
                    return System.Web.UI.WebControls.VerticalAlign.Middle;
                }
                return base.VerticalAlign;
            }
            set { base.VerticalAlign = value; }
        }
        #endregion

        #region Additional properties.
        /// <summary>
        /// Gets or sets url to image what will be inside button cell. 
        /// </summary>
        [
        Description( "URL to image what will be inside button cell." ),
        NotifyParentProperty( true ),
        DefaultValue( "" ),
        Category( "Style" ),
        Editor( typeof( ImageUrlEditor ), typeof( UITypeEditor ) ),
        Json( true ),
        ]
        public virtual string ImageUrl
        {
            get
            {
                object o = ViewState[ "ImageUrl" ];
                if ( o == null ) return String.Empty;
                else return ( string )o;
            }
            // Assigning an empty string removes the entry instead of storing it, so
            // IsSet("ImageUrl") becomes false. Unlike BackgroundImage, clearing the image makes it
            // count as unset, and CopyFrom and MergeWith will not carry it over.
            set { ViewState[ "ImageUrl" ] = (value == String.Empty ? null : value); }
        }

        #endregion

        #region Overridden methods.
        ///<summary>
        /// Adds HTML attributes and styles that need to be rendered to the specified <see cref="T:System.Web.UI.HtmlTextWriter"></see> object. This method is used primarily by control developers.
        ///</summary>
        ///<param name="writer">An <see cref="T:System.Web.UI.HtmlTextWriter"></see> that represents the output stream to render HTML content to on the client. </param>
        ///<param name="owner">A <see cref="T:System.Web.UI.WebControls.WebControl"></see> that represents the ASP.NET server control to which this style applies.These styles represent the rendering styles of the owner control. </param>
        public override void AddAttributesToRender( HtmlTextWriter writer, WebControl owner )
        {
            base.AddAttributesToRender( writer, owner );
        }

        /// <summary>
        /// Copies the non-blank elements of the specified style to this
        /// style, overwriting any existing style elements.
        /// </summary>
        public override void CopyFrom( Style s )
        {
            if ( s == null ) return;

            base.CopyFrom( s );
            // ImageUrl is copied only from another button style. The table-item elements were
            // already handled by base.CopyFrom.
            if ( s is C1ButtonStyle )
            {
                C1ButtonStyle cs = ( C1ButtonStyle )s;
                if ( cs.IsSet( "ImageUrl" ) ) ImageUrl = cs.ImageUrl;
            }
        }

        /// <summary>
        /// Combines the elements set in the specified style into this style,
        /// keeping the elements already set in this style.
        /// </summary>
        public override void MergeWith( Style s )
        {
            if ( s == null ) return;

            base.MergeWith( s );
            if ( s is C1ButtonStyle )
            {
                C1ButtonStyle cs = ( C1ButtonStyle )s;
                // This style's own ImageUrl wins. The source value fills it only when this style
                // has none.
                if ( cs.IsSet( "ImageUrl" ) && ! IsSet( "ImageUrl" ) ) ImageUrl = cs.ImageUrl;
            }
        }

        /// <summary>
        /// Resets all of the style elements to an empty state (which is not displayed).
        /// </summary>
        public override void Reset()
        {
            // ImageUrl is removed here, and base.Reset then clears the background image, the
            // borders and the standard elements.
            if ( IsSet( "ImageUrl" ) ) this.ViewState.Remove( "ImageUrl" );
            base.Reset();
        }
       
        #endregion

        #region Drag&drop implementation.
        /// <summary>
        /// Holds a detached snapshot of this style, taken by CreateBackup and used by
        /// RestoreFromBackup.
        /// </summary>
        C1ButtonStyle backupCopy = null;

        internal void CreateBackup()
        {
            // The snapshot is built with no translator, so it only holds values and renders
            // nothing itself.
            backupCopy = new C1ButtonStyle( null );
            backupCopy.CopyFrom( this );
        }

        internal void ClearBackup()
        {
            backupCopy = null;
        }

        internal void RestoreFromBackup()
        {
            // Without a prior CreateBackup, or after ClearBackup, nothing changes.
            if ( backupCopy != null )
            {
                // Reset must come first. CopyFrom only overwrites elements that are set in the
                // backup, so without it any element set after the backup was taken would survive
                // the restore.
                Reset();
                CopyFrom( backupCopy );
            }
        }
        #endregion
    }
}
