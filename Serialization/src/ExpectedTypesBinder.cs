using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Serialization
{
    /// <summary>
    /// Lets the binary formatter make only the expected type and the types it is built from (its
    /// serialized fields, array elements and type arguments); a file that names any other type is
    /// refused before an object of that type is made.
    /// </summary>
    internal sealed class ExpectedTypesBinder : SerializationBinder
    {
        private readonly HashSet<Type> _allowed = new HashSet<Type>();

        public ExpectedTypesBinder(Type p_expectedType)
        {
            allow(p_expectedType);
        }

        private void allow(Type p_type)
        {
            if (!_allowed.Add(p_type))
                return;
            if (p_type.HasElementType)
                allow(p_type.GetElementType());
            foreach (Type argument in p_type.GetGenericArguments())
                allow(argument);
            for (Type type = p_type; null != type; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsNotSerialized)
                        allow(field.FieldType);
                }
            }
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (null == type || !_allowed.Contains(type))
                throw new SerializationException("The file holds the type " + typeName + ", which is not expected here.");
            return type;
        }
    }
}
