/*
 * Holds type-registration hooks. RegisterPackages hands TypeManager empty package and converter
 * arrays, and Lookup maps a Java type name to a .NET Type, returning null when no mapping exists.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type is null) {
				return null;
			}
			return Type.GetType(type);
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages(new string[]{ }, new global::System.Converter<string,Type>[]{ });
		}
	}
}
