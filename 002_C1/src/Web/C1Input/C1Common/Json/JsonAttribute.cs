using System;

namespace C1.Web.C1Input.C1Common.Json
{
	#region Json attributes



    /// <summary>
    /// Indicates that the property must be serialized Json format
    /// </summary>
    internal class JsonAttribute : Attribute
    {
        private Boolean isSerializableToJson;

        /// <summary>
        /// False marks the property as excluded from Json output; true includes it.
        /// </summary>
        public Boolean IsSerializableToJson
        {
            get { return isSerializableToJson; }
        }

        public JsonAttribute(Boolean isSerializableToJson)
        {
            this.isSerializableToJson = isSerializableToJson;
        }
    }
	#endregion

}
