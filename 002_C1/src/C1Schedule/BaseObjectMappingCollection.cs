/*
 * Maps the Text, Color and MenuCaption values of a BaseObject-derived item to and from fields of a
 * bound data-source object, adding these three to the mappings the base collection handles. The
 * constructor registers the three mappings. ReadObject copies bound values into the item, and
 * WriteObject copies them back; each also calls the base implementation. Color is held as an ARGB
 * string in the data source and is parsed into a System.Drawing.Color when read.
 */
using System.ComponentModel;

namespace C1.C1Schedule
{
    //. by default Text is mapped
    public class BaseObjectMappingCollection<T> : MappingCollectionBase<T> where T : BaseObject, new() {
        private MappingInfo _textMapping;
        private MappingInfo _colorMapping;
        private MappingInfo _captionMapping;

        public BaseObjectMappingCollection() {
            // Text is registered with the flag set to true and an empty default, and ReadObject
            // reads it without checking IsMapped, unlike the other two mappings.
            _textMapping = Add(typeof(T), nameof(BaseObject.Text), true, "");
            // The color mapping is typed as string, so its default is the ARGB string built from
            // 0xFFFFFF rather than a Color value.
            _colorMapping = Add(typeof(T), typeof(string), nameof(BaseObject.Color), false, 
            C1Brush.GetARGBstring(PlatformIndependenceHelper.GetColor(0xFFFFFF)));
            _captionMapping = Add(typeof(T), nameof(BaseObject.MenuCaption), false, "");
        }

        [Category("Mapping"),Description("Allows the Text property of the object to be bound to appropriate field in the data source."),
DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MappingInfo TextMapping { get { return _textMapping; } }

        [Category("Mapping"),Description("Allows the Color property of the object to be bound to appropriate field in the data source."),
DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MappingInfo ColorMapping { get { return _colorMapping; } }

        [Category("Mapping"),Description("Allows the MenuCaption property of the object to be bound to appropriate field in the data source."),
DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MappingInfo CaptionMapping { get { return _captionMapping; } }

        internal override bool ReadObject(T internalObject, object boundObject, bool raiseChanged) {
            bool changed = false;
            changed |= internalObject.SetText((string)_textMapping.GetPropertyValue(boundObject));
            if (_captionMapping.IsMapped) {
                changed |= internalObject.SetMenuCaption((string)_captionMapping.GetPropertyValue(boundObject));
            }
            if (_colorMapping.IsMapped) {
                TypeConverter cnv = TypeDescriptor.GetConverter(typeof(System.Drawing.Color));
                // The bound string is parsed with the invariant culture, which mirrors WriteObject
                // storing the color through GetARGBstring.
                changed |= internalObject.SetColor((System.Drawing.Color)cnv.ConvertFromInvariantString((string)_colorMapping.GetPropertyValue(boundObject)));
            }
            // The flag passed to the base is true only when raiseChanged is set and at least one
            // of the three setters reported a change.
            return base.ReadObject(internalObject, boundObject, changed && raiseChanged);
        }

        internal override void WriteObject(T internalObject, object boundObject) {
            base.WriteObject(internalObject, boundObject);
            _textMapping.SetPropertyValue(boundObject, internalObject.Text);
            // All three values are written back, including the ones ReadObject skips when
            // unmapped.
            _colorMapping.SetPropertyValue(boundObject, C1Brush.GetARGBstring(internalObject.Color));
            _captionMapping.SetPropertyValue(boundObject, internalObject.MenuCaption);
        }
    }
}
