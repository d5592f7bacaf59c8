/*
 * Lets designer and property-grid hosts edit a SingleVector as one line of text or as expandable
 * X, Y and Z sub-properties. Text is split on the culture's list separator and each part is parsed
 * as a float. Output text joins the three parts with that separator plus a space. Conversion to
 * InstanceDescriptor lets code serialization rebuild a vector through its three-float constructor.
 * CreateInstance rebuilds a vector from edited sub-property values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace GNavi.Core
{
	public class SingleVectorConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			var stringValue = value as string;
			if (stringValue == null)
			{
				return base.ConvertFrom(context, culture, value);
			}

			var text = stringValue.Trim();
			if (text.Length == 0)
			{
				// Blank or all-whitespace input gives null rather than a vector.
				return null;
			}

			if (culture == null)
			{
				culture = CultureInfo.CurrentCulture;
			}

			// Only the first character of the separator is used; with "," the text "1, 2, 3"
			// splits into "1", " 2" and " 3".
			char separator = culture.TextInfo.ListSeparator[0];
			var stringArray = text.Split(separator);
			var numberArray = new float[stringArray.Length];
			var converter = TypeDescriptor.GetConverter(typeof(float));

			for (var i = 0; i < numberArray.Length; ++i)
			{
				// Each part is parsed before the count is checked, so a bad number throws from the
				// float converter before the count error can.
				numberArray[i] = (float)converter.ConvertFromString(context, culture, stringArray[i]);
			}

			// Exactly three parts are required; "1,2" or "1,2,3,4" throws here.
			if (numberArray.Length != 3)
			{
				throw new ArgumentException(string.Format("TextParseFailedFormat : {0}, {1}", text, "x, y, z"));
			}

			var result = new SingleVector(numberArray[0], numberArray[1], numberArray[2]);

			return result;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException("destinationType");
			}

			// The exact type check sends any other value, null included, to the base conversion.
			if (value != null && value.GetType() == typeof(SingleVector))
			{
				if (destinationType == typeof(string))
				{
					var v = (SingleVector)value;
					if (culture == null)
					{
						culture = CultureInfo.CurrentCulture;
					}
					// For example, with a "," separator the vector (1, 2, 3) becomes "1, 2, 3".
					string separator = culture.TextInfo.ListSeparator + " ";
					var converter = TypeDescriptor.GetConverter(typeof(float));
					string[] text = {
						converter.ConvertToString(context, culture, v.X), 
						converter.ConvertToString(context, culture, v.Y), 
						converter.ConvertToString(context, culture, v.Z)
					};
					var result = string.Join(separator, text);

					return result;
				}

				if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				{
					var v = (SingleVector)value;
					Type[] types = {
						typeof(float), 
						typeof(float), 
						typeof(float)
					};
					// If SingleVector has no (float, float, float) constructor, control falls
					// through to the base conversion.
					var info = typeof(SingleVector).GetConstructor(types);
					if (info != null)
					{
						object[] arguments = {
							v.X, 
							v.Y, 
							v.Z
						};
						var result = new System.ComponentModel.Design.Serialization.InstanceDescriptor(info, arguments);

						return result;
					}
				}
			}

			var resultBase = base.ConvertTo(context, culture, value, destinationType);

			return resultBase;
		}

		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			if (propertyValues == null)
			{
				throw new ArgumentNullException("propertyValues");
			}

			object x = propertyValues["X"];
			object y = propertyValues["Y"];
			object z = propertyValues["Z"];
			// Each value must be boxed exactly as a float, so a missing key or a double value ends
			// in the ArgumentException.
			if (x != null && y != null && z != null && x.GetType() == typeof(float) && y.GetType() == typeof(float) && z.GetType() == typeof(float))
			{
				var result = new SingleVector((float)x, (float)y, (float)z);
				return result;
			}
			throw new ArgumentException("PropertyValueInvalidEntry");
		}

		/// <summary>
		/// Returning true makes a host build a new vector through CreateInstance when one
		/// sub-property changes, instead of setting it on the existing value.
		/// </summary>
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			string[] propertyNames = {
		        "X",
		        "Y",
		        "Z"
		    };

			// Sorting fixes the grid order to X, Y, Z whatever order the properties are declared
			// in.
			var result = TypeDescriptor.GetProperties(typeof(SingleVector), attributes).Sort(propertyNames);

			return result;
		}

		/// <summary>
		/// Returning true lets the grid expand the vector into the sub-properties that
		/// GetProperties returns.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
