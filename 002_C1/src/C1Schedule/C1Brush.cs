using System;
using System.Text;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Security.Permissions;

namespace C1.C1Schedule
{
	/// <summary>
	/// Defines the fill pattern (style) for <see cref="C1Brush"/>.
	/// </summary>
	public enum C1BrushStyleEnum
	{
		/// <summary>
		/// Transparent (no fill).
		/// </summary>
		Transparent = 0,
		/// <summary>
		/// Back diagonal.
		/// </summary>
		BackwardDiagonal = 1,
		/// <summary>
		/// Cross.
		/// </summary>
		Cross = 2,
		/// <summary>
		/// Diagonal cross.
		/// </summary>
		DiagonalCross = 3,
		/// <summary>
		/// Forward diagonal.
		/// </summary>
		ForwardDiagonal = 4,
		/// <summary>
		/// Horizontal.
		/// </summary>
		Horizontal = 5,
		/// <summary>
		/// Solid.
		/// </summary>
		Solid = 6,
		/// <summary>
		/// Vertical.
		/// </summary>
		Vertical = 7,
		/// <summary>
		/// Waves.
		/// </summary>
		Wave = 8,
		/// <summary>
		/// ZigZag.
		/// </summary>
		ZigZag = 9,
	}

    /// <summary>
    /// Provides the fill pattern for the <see cref="C1ScheduleElementStyle"/> (i.e., what the background pattern should be).
    /// </summary>
    [Serializable]
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class C1Brush: ISerializable
    {
        /// <summary>
        /// No initializer is needed here: an enum field starts at 0, which is Transparent, so a
        /// default brush paints nothing.
        /// </summary>
        private C1BrushStyleEnum _style;
        /// <summary>
        /// Both colours start from the same helper value. They are only written out when the style
        /// uses them.
        /// </summary>
        private Color _backColor = PlatformIndependenceHelper.GetColor(0);
        private Color _foreColor = PlatformIndependenceHelper.GetColor(0);

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="C1Brush"/> class with default color and style.
        /// </summary>
        public C1Brush()
            : base()
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="C1Brush"/> class using parameters for colors and style.
		/// </summary>
		/// <param name="foreColor">The fore color.</param>
		/// <param name="backColor">The back color.</param>
		/// <param name="style">The style.</param>
        public C1Brush(Color foreColor, Color backColor, C1BrushStyleEnum style)
            : base()
        {
            this._foreColor = foreColor;
            this._backColor = backColor;
            this._style = style;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="C1Brush"/> class.
		/// </summary>
		/// <param name="backColor">The back color.</param>
        public C1Brush(Color backColor)
            : base()
        {
            // A SolidBrush paints with the back colour alone, so this constructor leaves the fore
            // colour at its default.
            this._backColor = backColor;
            this._style = C1BrushStyleEnum.Solid;
        }

        /// <summary>
        /// Gets or sets the foreground <see cref="Color"/> of the <see cref="C1Brush"/>.
        /// </summary>
        /// <value>
        /// A <see cref="Color"/> that represents the foreground color of this <see cref="C1Brush"/>.
        /// </value>
		public Color ForeColor
        {
            get
            {
                return this._foreColor;
            }

            set
            {
                this._foreColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the background <see cref="Color"/> of the <see cref="C1Brush"/>.
        /// </summary>
        /// <value>
        /// A <see cref="Color"/> that represents the background color of this <see cref="C1Brush"/>.
        /// </value>
		public Color BackColor
        {
            get
            {
                return this._backColor;
            }

            set
            {
                this._backColor = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the style of the <see cref="C1Brush"/>.
        /// </summary>
        /// <value>
        /// A value from the <see cref="C1BrushStyleEnum"/> enumeration. The default is <see cref="F:C1BrushStyleEnum.Transparent"/>.
        /// </value>
		public C1BrushStyleEnum Style
        {
            get
            {
                return this._style;
            }

            set
            {
                this._style = value;
            }
        }

        /// <summary>
        /// Gets a <see cref="Brush"/> based on the <b>ForeColor</b>, <b>BackColor</b>, and <b>Style</b> properties.
        /// </summary>
        /// <value>
        /// Returns a <see cref="Brush"/> that paints with the color and style specified by this <see cref="C1Brush"/>.
        /// </value>
        /// <overloads>
        /// Gets a <see cref="Brush"/> based on the <b>ForeColor</b>, <b>BackColor</b>, and <b>Style</b> properties.
        /// </overloads>
        public Brush Brush
        {
            get
            {
                return this.BrushInternal;
            }
        }

        /// <summary>
        /// Each call builds a new GDI+ brush, except for Transparent, which returns the shared
        /// system brush.
        /// </summary>
        internal Brush BrushInternal
        {
            get
            {
                switch (this._style)
                {
                    case C1BrushStyleEnum.Transparent:
                        return Brushes.Transparent;

                    case C1BrushStyleEnum.BackwardDiagonal:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, this._foreColor, this._backColor);

                    case C1BrushStyleEnum.Cross:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, this._foreColor, this._backColor);

                    case C1BrushStyleEnum.DiagonalCross:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, this._foreColor, this._backColor);

                    case C1BrushStyleEnum.ForwardDiagonal:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal, this._foreColor, this._backColor);

                    case C1BrushStyleEnum.Horizontal:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Horizontal, this._foreColor, this._backColor);

                    case C1BrushStyleEnum.Vertical:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Vertical, this._foreColor, this._backColor);

                    case C1BrushStyleEnum.Wave:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Wave, this._foreColor, this._backColor);

                    case C1BrushStyleEnum.ZigZag:
                        return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.ZigZag, this._foreColor, this._backColor);
                }

                // Solid has no case of its own. It, and any value outside the enum, paints the
                // back colour.
                return new SolidBrush(this._backColor);
            }

            set
            {
                this.InitFromBrush(value);
            }
        }

        /// <summary>
        /// Resets to Solid with default colours first, so nothing from the previous state survives.
        /// A brush of another kind, such as a gradient or texture, ends up Solid with default
        /// colours. A null brush throws at the Equals call.
        /// </summary>
        private void InitFromBrush(Brush brush)
        {
            this._style = C1BrushStyleEnum.Solid;
            this._foreColor = PlatformIndependenceHelper.GetColor(0);
            this._backColor = PlatformIndependenceHelper.GetColor(0);
            
            // This must come before the SolidBrush test, because Brushes.Transparent is itself a
            // SolidBrush. Equals matches only that shared instance, so a new SolidBrush with a
            // transparent colour is taken as Solid.
            if (brush.Equals(Brushes.Transparent))
            {
                this._style = C1BrushStyleEnum.Transparent;
                return;
            }
            if (brush is SolidBrush)
            {
                this._backColor = ((SolidBrush)brush).Color;
                return;
            }
            if (brush is System.Drawing.Drawing2D.HatchBrush)
            {
                this._foreColor = ((System.Drawing.Drawing2D.HatchBrush)brush).ForegroundColor;
                this._backColor = ((System.Drawing.Drawing2D.HatchBrush)brush).BackgroundColor;
                switch (((System.Drawing.Drawing2D.HatchBrush)brush).HatchStyle)
                {
                    case System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal:
                        this._style = C1BrushStyleEnum.BackwardDiagonal;
                        break;
                    case System.Drawing.Drawing2D.HatchStyle.Cross:
                        this._style = C1BrushStyleEnum.Cross;
                        break;
                    case System.Drawing.Drawing2D.HatchStyle.DiagonalCross:
                        this._style = C1BrushStyleEnum.DiagonalCross;
                        break;
                    case System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal:
                        this._style = C1BrushStyleEnum.ForwardDiagonal;
                        break;
                    case System.Drawing.Drawing2D.HatchStyle.Horizontal:
                        this._style = C1BrushStyleEnum.Horizontal;
                        break;
                    case System.Drawing.Drawing2D.HatchStyle.Vertical:
                        this._style = C1BrushStyleEnum.Vertical;
                        break;
                    case System.Drawing.Drawing2D.HatchStyle.Wave:
                        this._style = C1BrushStyleEnum.Wave;
                        break;
                    case System.Drawing.Drawing2D.HatchStyle.ZigZag:
                        this._style = C1BrushStyleEnum.ZigZag;
                        break;
                    // Hatch styles with no matching enum value become ForwardDiagonal, so reading
                    // a brush back does not always give the same hatch.
                    default:
                        this._style = C1BrushStyleEnum.ForwardDiagonal;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only the fields the style uses. Transparent writes style only; Solid writes style
        /// and backColor; the hatch styles write all three. The serialization constructor must read
        /// the same keys under the same conditions.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("style", this._style, typeof(C1BrushStyleEnum));
            if (this._style != C1BrushStyleEnum.Transparent) 
            {
                // Colours are stored as "A, R, G, B" text, not as Color objects.
                info.AddValue("backColor", GetARGBstring(this._backColor));
                if (this._style != C1BrushStyleEnum.Solid)
                {
                    info.AddValue("foreColor", GetARGBstring(this._foreColor));
                }
            }
        }

        /// <summary> Initializes a new instance of the <see cref="C1Brush"/> class
        /// with a serialization information and context.</summary>
        /// <param name="info">The serialization info to use to deserialize the object.</param>
        /// <param name="context">The streaming context. </param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected C1Brush(SerializationInfo info, StreamingContext context)
        {
            // A colour that was not written keeps its field initializer value, because
            // initializers run before this constructor body.
            this._style = (C1BrushStyleEnum)info.GetValue("style", typeof(C1BrushStyleEnum));
            if (this._style != C1BrushStyleEnum.Transparent)            
            {
                // ColorConverter reads four comma-separated numbers as alpha, red, green, blue.
                // For example, "128, 255, 0, 0" gives Color.FromArgb(128, 255, 0, 0).
                TypeConverter convertor = TypeDescriptor.GetConverter(typeof(System.Drawing.Color));
                string strValue;
                strValue = info.GetString("backColor");
                this._backColor = (Color)convertor.ConvertFromInvariantString(strValue);
                if (this._style != C1BrushStyleEnum.Solid)
                {
                    strValue = info.GetString("foreColor");
                    this._foreColor = (Color)convertor.ConvertFromInvariantString(strValue);
                }
            }
        }

        /// <summary>
        /// Returns true if the specified Object is a <see cref="C1Brush"/> object that is equal to this <see cref="C1Brush"/> object.
        /// </summary>
        /// <param name="obj">Object to test.</param>
        /// <returns><b>true</b> if the two items are equal; <b>false</b> otherwise.</returns>
        public override bool Equals(object obj)
        {
            // This is reference equality. Two brushes with the same style and colours are not
            // equal.
            return base.Equals(obj);
        } // Equals()

        /// <summary>
        /// Gets a hash code.
        /// </summary>
        /// <returns>Int32 value representing hash code for the object.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } // GetHashCode()

        /// <summary>
        /// Creates string representation of the <see cref="T:System.Drawing.Color"/>, to be used in the serialization.
        /// </summary>
        /// <param name="color"><see cref="T:System.Drawing.Color"/> to get the string representation for.</param>
        /// <returns>String representation of the color.</returns>
        public static string GetARGBstring(Color color)
        {
            // For example, Color.Red gives "255, 255, 0, 0". The colour name is lost, so the
            // colour read back does not compare equal to Color.Red, although its ARGB value
            // matches.
            return
                color.A.ToString() + ", " 
                + color.R.ToString() + ", "
                + color.G.ToString() + ", "
                + color.B.ToString();
        } // GetARGBstring()
    } // C1Brush
} // namespace C1.C1Schedule
