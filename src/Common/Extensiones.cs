/*
 * Extension methods shared by the program: reading an attribute of an enum value and joining two
 * string arrays.
 */
using System;
using System.Linq;

namespace Tortavel.Common
{
    public static class Extensiones
    {
        /// <summary>El atributo T del valor de la enumeración, o null si no lo tiene.</summary>
        public static T GetAttribute<T>(this Enum valor) where T : Attribute
        {
            var miembro = valor.GetType().GetMember(valor.ToString()).FirstOrDefault();
            return miembro == null ? null : (T)Attribute.GetCustomAttribute(miembro, typeof(T));
        }

        /// <summary>Los elementos de first seguidos de los de second.</summary>
        public static string[] Join(this string[] first, string[] second)
        {
            return first.Concat(second).ToArray();
        }
    }
}
