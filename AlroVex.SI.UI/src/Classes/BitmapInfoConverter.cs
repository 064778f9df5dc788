/*
 * Converts bitmap info values to and from Base64 text by binary-serializing the whole object
 * graph. ConvertTo serializes the value into a memory stream and Base64-encodes the bytes.
 * ConvertFrom decodes the Base64 and deserializes it through a nested binder. The binder resolves
 * every type named in the stream and rejects any type outside an allow list, and the result is
 * then cast to BitmapInfo.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Classes {
    /// <summary>
    /// Converter for converting bitmap info objects to and from strings.
    /// </summary>
    class BitmapInfoConverter : TypeConverter {
	
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string);
		}
		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) return true;
			return base.CanConvertTo(context, destinationType);
		}
		
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			// Throws FormatException if the string is not valid Base64, and InvalidCastException
			// if the value is not a string.
			byte[] sd = System.Convert.FromBase64String((string)value);

			MemoryStream ms = new MemoryStream(sd);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			// The binder is asked about every type named in the stream, so one rejected type stops
			// the whole deserialization with a SerializationException.
			formatter.Binder = new BitmapInfoBinder();

			return (BitmapInfo)formatter.Deserialize(ms);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if (destinationType == typeof(string)) {

				MemoryStream ms = new MemoryStream();
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
	
				formatter.Serialize(ms, value);

				return System.Convert.ToBase64String(ms.ToArray());
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Restricts deserialization to the bitmap info types and simple framework types.
		/// </summary>
		private sealed class BitmapInfoBinder : SerializationBinder {
			public override Type BindToType(string assemblyName, string typeName) {
				// Passing false returns null for names that cannot be resolved, instead of
				// throwing, and the check below then turns that null into a
				// SerializationException.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type)) {
					throw new SerializationException("Type not allowed: " + typeName);
				}
				return type;
			}

			private static bool IsAllowed(Type type) {
				// Arrays are judged by their element type, so int[][] recurses twice before
				// reaching int.
				if (type.IsArray) return IsAllowed(type.GetElementType());
				if (typeof(Delegate).IsAssignableFrom(type)) return false;
				// Any type from the assembly that holds BitmapInfo is accepted before the
				// framework checks run.
				if (type.Assembly == typeof(BitmapInfo).Assembly) return true;
				// Every other type must come from the core library assembly.
				if (type.Assembly != typeof(object).Assembly) return false;
				if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
					|| type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid)) return true;
				// A generic collection such as List<string> passes only if every type argument
				// passes, so Dictionary<string, Action> fails on the delegate.
				if (type.IsGenericType && type.Namespace == "System.Collections.Generic") {
					return type.GetGenericArguments().All(IsAllowed);
				}
				return false;
			}
		}
	}
}//::EOF
