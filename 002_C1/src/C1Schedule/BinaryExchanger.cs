/*
 * Writes the schedule storage's labels, resources, statuses, contacts, categories and appointments
 * to a stream with BinaryFormatter as six arrays in that order, and reads them back. Import
 * deserializes in the same order, so both methods must change together. Import resolves every
 * stored type name through a nested SerializationBinder, which remaps this assembly's name and
 * throws for any type outside a fixed allowed set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;

namespace C1.C1Schedule
{
    internal class BinaryExchanger : C1ScheduleExchanger
    {
        #region ** object model

        public BinaryExchanger(C1ScheduleStorage storage)
            : base(storage)
        {
        }

        protected override void ExportInternal(Stream stream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.TypeFormat = System.Runtime.Serialization.Formatters.FormatterTypeStyle.TypesWhenNeeded;
            formatter.Serialize(stream, _labels.ToArray());
            formatter.Serialize(stream, _resources.ToArray());
            formatter.Serialize(stream, _statuses.ToArray());
            formatter.Serialize(stream, _contacts.ToArray());
            formatter.Serialize(stream, _categories.ToArray());
            // Appointments are copied with CopyTo instead of ToArray; import later casts this same
            // field to List<Appointment>, so it must have that type when reading.
            Appointment[] apps = new Appointment[_appointments.Count];
            _appointments.CopyTo(apps, 0);
            formatter.Serialize(stream, apps);
        }

        protected override void ImportInternal(Stream stream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new DeserializationBinder();
            // Arrays are appended to the existing collections, which are not cleared here; a cast
            // throws InvalidCastException if the next object in the stream is not the expected
            // array type.
            _labels.AddRange((Label[]) formatter.Deserialize(stream));
            _resources.AddRange((Resource[])formatter.Deserialize(stream));
            _statuses.AddRange((Status[])formatter.Deserialize(stream));
            _contacts.AddRange((Contact[])formatter.Deserialize(stream));
            _categories.AddRange((Category[])formatter.Deserialize(stream));
            ((List<Appointment>)_appointments).AddRange((Appointment[]) formatter.Deserialize(stream));
        }
        #endregion

        #region ** DeserializationBinder
        sealed class DeserializationBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = null;
                AssemblyName name = Assembly.GetExecutingAssembly().GetName();

                // A stored assembly name that contains this assembly's simple name is replaced
                // with the executing assembly's full name, so version and key parts recorded in
                // the stream need not match.
                if (assemblyName.Contains(name.Name))
                {
                    assemblyName = Assembly.GetExecutingAssembly().FullName;
                }

                // Any List type name becomes a List of Appointment, whatever element type was
                // recorded.
                if (typeName.Contains("System.Collections.Generic.List"))
                {
                    typeName = "System.Collections.Generic.List`1[[C1.C1Schedule.Appointment]]";
                }

                type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

                // Type.GetType returns null for unresolved names, and these are rejected like
                // disallowed types.
                if (type == null || !IsAllowed(type))
                {
                    throw new System.Runtime.Serialization.SerializationException("Unexpected type in schedule data: " + typeName);
                }

                return type;
            }

            /// <summary>
            /// Checks recursively: an array by its element type, a generic type by each argument
            /// and then by its definition. Dictionary&lt;string, Label&gt; passes, because string
            /// is listed, Label is in this assembly and Dictionary`2 is a generic definition in
            /// System.Collections.Generic.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                        if (!IsAllowed(arg))
                            return false;
                    type = type.GetGenericTypeDefinition();
                }
                if (type.Assembly == Assembly.GetExecutingAssembly())
                    return true;
                // Delegates from other assemblies are refused before the later checks; enums from
                // any assembly pass at the next step.
                if (typeof(Delegate).IsAssignableFrom(type))
                    return false;
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(object))
                    return true;
                return (type.IsValueType && (type.Namespace == "System" || type.Namespace == "System.Drawing"))
                    || (type.IsGenericType && type.Namespace == "System.Collections.Generic");
            }
        }
        #endregion
    }
}
