/*
 * Turns component property values into JSON text. SerializeToJsonString reads a component's
 * properties through TypeDescriptor and writes an object of name/value pairs, handing each
 * non-null value to QuoteValueToJson. QuoteValueToJson picks a format by runtime type and calls
 * back into SerializeToJsonString for nested components and FontInfo. Dates become quoted
 * millisecond offsets, and web enums and Unit become quoted names or empty strings. Image URLs are
 * resolved through the IC1UrlResolutionService given to the constructor.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

using C1.Web.C1Schedule.Common.Json.Converter;
using C1.Web.C1Input.C1Common.Convertors;

namespace C1.Web.C1Input.C1Common.Json
{
	/// <summary>
	/// Serializes component properties to JSON strings.
	/// </summary>
	internal class JsonHelper
	{

        /// <summary>
        /// Used only for strings identified as image URLs, either by their editor attribute or by
        /// one of five property names.
        /// </summary>
        private IC1UrlResolutionService urlResolutionService;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="urlResolutionService">resolving relative url to absolute</param>
        public JsonHelper(IC1UrlResolutionService urlResolutionService)
        {
            this.urlResolutionService = urlResolutionService;
        }

        /// <summary>
        /// Serializes all public properties marked with <see cref="C1.Web.C1Schedule.Common.Json.JsonAttribute">JsonAttribute Attribute</see> 
        /// attribute to JSON string. 
        /// </summary>
        /// <param name="component">Object which should be serialized. 
        /// Can't be null.</param>
        /// <returns>JSON string</returns>
        internal string SerializeToJsonString(object component)
        {
            return SerializeToJsonString(component, false);
        }
        /// <summary>
        /// Serializes all public properties to JSON string.
        /// </summary>
        /// <param name="component">Object which should be serialized. 
        /// Can't be null.</param>
        /// <param name="aSerializeAll">Specifies wether serialize all public properties. 
        /// If this value is false then only properties marked with <see cref="C1.Web.C1Schedule.Common.Json.JsonAttribute">JsonAttribute Attribute</see> 
        /// attribute will be serialized.</param>
        /// <returns>JSON string</returns>
        internal string SerializeToJsonString(object component, bool aSerializeAll)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(component);
            StringBuilder builder = new StringBuilder();

            // With no properties, or for a DateTime or SelectedDatesCollection, the component is
            // formatted as a single value instead of an object, so a DateTime gives a quoted
            // millisecond string, not {}.
            if (props == null || props.Count == 0 || component is DateTime || component is SelectedDatesCollection)
            {
                return QuoteValueToJson(component, null, null);
            }

            builder.Append("{");
            for (int i = 0; i < props.Count; i++)
            {
                // Properties without JsonAttribute are left out unless aSerializeAll is true, as
                // it is for FontInfo.
                JsonAttribute JsonAttribute = (JsonAttribute)props[i].Attributes[typeof(JsonAttribute)]; 
                if (aSerializeAll || (JsonAttribute != null && JsonAttribute.IsSerializableToJson))
                {
                    object val = props[i].GetValue(component);
                    // The builder already holds "{", so a comma goes before every pair but the
                    // first: marked properties A=1 and B=true give {"A":1,"B":true}.
                    if (builder.Length > 0 && builder[builder.Length - 1] != '{')
                    {
                        builder.Append(",");
                    }
                    // A null value is written as the literal null here, since QuoteValueToJson
                    // would return an empty string for it.
                    builder.Append("\"" + props[i].Name + "\":" + (val == null ? "null" : QuoteValueToJson(
                        val,
                        props[i].Name, props[i])));
                }
            }
            // With no qualifying properties the result is {}.
            builder.Append("}");

            return builder.ToString();

        }

        /// <summary>
        /// Formats one value as JSON text. propName and pd matter only for strings that may be
        /// image URLs, and both may be null.
        /// </summary>
        internal string QuoteValueToJson(object oVal, string propName, PropertyDescriptor pd)
        {
            if (propName == null)
                propName = "";

            bool isImageUrl = false;
            EditorAttribute ea;
            if (pd != null)
            {
                ea = (EditorAttribute)pd.Attributes[typeof(EditorAttribute)];
                // An EditorAttribute naming an ImageUrlEditor type marks a string property as a
                // URL to resolve below.
                if (ea != null && ea.EditorTypeName.IndexOf("ImageUrlEditor") != -1)
                    isImageUrl = true;
            }
            // Null yields an empty string, not the JSON literal null; members with a null value
            // are written as null by the caller.
            if (oVal == null)
                return "";
            if (oVal is DateTime)
            {              
                DateTime dtVal = (DateTime)oVal;                
                // Dates earlier than JsonWriter.MinDate are refused with
                // ArgumentOutOfRangeException rather than written.
                if (dtVal < JsonWriter.MinDate)
                {
                    throw new ArgumentOutOfRangeException("DateTime can not be less " + JsonWriter.MinDate.ToString());
                }
                // DateTime ticks are 100 ns, so dividing by 10000 gives whole milliseconds after
                // MinDateTimeTicks, and integer division drops any remainder: 1.5 s later is
                // 15,000,000 ticks, giving "@1500@".
                long ticks = (dtVal.Ticks - JsonWriter.MinDateTimeTicks) / 10000;                                
                // The @ markers sit inside quotes, so the value reaches the client as a JSON
                // string rather than a number.
                return "\"@" + ticks.ToString(System.Globalization.CultureInfo.InvariantCulture) + "@\"";
            }
            else if (oVal is DateTime[])
            {
                // Each date goes through the DateTime branch, so one early date makes the whole
                // array throw; an empty array gives [].
                DateTime[] dts = (DateTime[])oVal;
                string s = "[";
                for (int i = 0; i < dts.Length; i++)
                {
                    if (i > 0)
                        s += ",";
                    s += QuoteValueToJson(dts[i], null, null);
                }
                s += "]";
                return s;
            }
            else if (oVal is SelectedDatesCollection)
            {
                // Same layout as the array branch, reading the selected dates by index.
                SelectedDatesCollection dts = (SelectedDatesCollection)oVal;
                string s = "[";
                for (int i = 0; i < dts.Count; i++)
                {
                    if (i > 0)
                        s += ",";
                    s += QuoteValueToJson(dts[i], null, null);
                }
                s += "]";
                return s;
            }
            else if (oVal is System.ComponentModel.Component)
            {
                // Nested components are written as objects with only their JsonAttribute-marked
                // properties.
                return SerializeToJsonString((System.ComponentModel.Component)oVal);
            } 
            else if (oVal is System.Web.UI.WebControls.FontInfo)
            {
                // FontInfo is written as a nested object with all its properties, not only marked
                // ones.
                return SerializeToJsonString((object)oVal, true);
            }
            else
            {
                // Types are compared exactly, so numbers other than Int32, such as Double, and any
                // enum not listed reach the final branch and come out as escaped, quoted ToString
                // text.
                Type valType = oVal.GetType();
                if (valType == typeof(System.Boolean))
                {
                    // Boolean.ToString gives True or False; lowering it yields the JSON literals
                    // true and false.
                    return oVal.ToString().ToLower();
                }
                else if (valType == typeof(System.Int32))
                {
                    return oVal.ToString();
                }
                else if (valType == typeof(System.Web.UI.WebControls.Unit))
                {
                    // Unit.Empty, like NotSet in the enum branches below, becomes an empty string
                    // rather than null.
                    if ((Unit)oVal != System.Web.UI.WebControls.Unit.Empty)
                        return "\"" + oVal.ToString() + "\"";
                    else
                        return "\"\"";
                }
                else if (valType == typeof(BorderStyle))
                {
                    if (((BorderStyle)oVal) != BorderStyle.NotSet)
                        return "\"" + oVal.ToString() + "\"";
                    else
                        return "\"\"";

                }
                else if (valType == typeof(HorizontalAlign))
                {
                    if ((HorizontalAlign)oVal != HorizontalAlign.NotSet)
                        return "\"" + oVal.ToString() + "\"";
                    else
                        return "\"\"";

                }
                else if (valType == typeof(VerticalAlign))
                {
                    if ((VerticalAlign)oVal != VerticalAlign.NotSet)
                        return "\"" + oVal.ToString() + "\"";
                    else
                        return "\"\"";

                }
                else if (valType == typeof(System.Drawing.Color))
                {
                    // Colors go out as the hex string from C1WebColorConverter.
                    return "\"" + C1WebColorConverter.ToStringHexColor((System.Drawing.Color)oVal) + "\"";
                }
                else if (valType == typeof(System.String))
                {
                    // A string marked by its editor attribute is resolved here; other strings fall
                    // through to the name checks below.
                    if (isImageUrl)
                    {
                        return "\"" + this.urlResolutionService.ResolveClientUrlOrResource(oVal.ToString()) + "\"";
                    }
                }

                // These five property names are resolved even without the editor attribute.
                if (valType == typeof(System.String) && propName == "ImageUrl")
                {
                    return "\"" + urlResolutionService.ResolveClientUrlOrResource(oVal.ToString()) + "\"";
                }
                else if (valType == typeof(System.String) && propName == "BackgroundImage")
                {
                    return "\"" + urlResolutionService.ResolveClientUrlOrResource(oVal.ToString()) + "\"";
                }
                else if (valType == typeof(System.String) && propName == "ReminderIconImage")
                {
                    return "\"" + urlResolutionService.ResolveClientUrlOrResource(oVal.ToString()) + "\"";
                }
                else if (valType == typeof(System.String) && propName == "RecurrenceIconImage")
                {
                    return "\"" + urlResolutionService.ResolveClientUrlOrResource(oVal.ToString()) + "\"";
                }
                else if (valType == typeof(System.String) && propName == "AppointmentIconImage")
                {
                    return "\"" + urlResolutionService.ResolveClientUrlOrResource(oVal.ToString()) + "\"";
                }
                else if (valType == typeof(System.String[]))
                {
                    // Each element is escaped on its own; an empty array gives [].
                    string s = "[";
                    string[] l = (string[])oVal;
                    for (int i = 0; i < l.Length; i++)
                    {
                        if (i > 0)
                            s += ",";
                        // Elements are wrapped in quotes and escaped, so quotes or
                        // backslashes inside them stay valid JSON.
                        s += "\"" + System.Web.HttpUtility.JavaScriptStringEncode(l[i]) + "\"";
                    }
                    s += "]";
                    return s;
                }
                else
                    return "\"" + System.Web.HttpUtility.JavaScriptStringEncode(oVal.ToString()) + "\"";
            }
        }


    }
}
