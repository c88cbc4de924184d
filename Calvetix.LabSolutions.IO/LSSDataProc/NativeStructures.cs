/*
 * Maps between binary-layout source types and managed destination objects, and turns values into
 * XML text and back. A table of read and write delegates for primitive types supports binary I/O
 * by element type. Attributes on source fields or properties build ConversionField objects, which
 * AddConversionFileds collects. ConvertTo fills a destination object from a source record, and
 * ConvertFrom writes destination values back into the record; variants handle arrays, nested
 * records and counted lists. The XML part tags floats, doubles and strings with a header and
 * encodes them as hex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
	internal static partial class NativeStructures
	{
		const int GMT_DIFF_BUFFSIZE = 8;

		const int SAMPLE_MAX_OPTION = 10;

		#region ElementAccessor

		/// <summary>
		/// Maps each primitive element type to a delegate that reads it from a binary reader and a
		/// delegate that writes it. Each writer unboxes the value to that exact type first, so the
		/// boxed value must already be that type: a boxed int passed to the short writer throws
		/// InvalidCastException.
		/// </summary>
		static readonly ElementAccessor[] ElementAccessors = new ElementAccessor[]
		{
			new ElementAccessor(typeof(sbyte), reader => reader.ReadSByte(), (writer, value) => writer.Write((sbyte)value)),
			new ElementAccessor(typeof(byte), reader => reader.ReadByte(), (writer, value) => writer.Write((byte)value)),

			new ElementAccessor(typeof(short), reader => reader.ReadInt16(), (writer, value) => writer.Write((short)value)),
			new ElementAccessor(typeof(ushort), reader => reader.ReadUInt16(), (writer, value) => writer.Write((ushort)value)),

			new ElementAccessor(typeof(int), reader => reader.ReadInt32(), (writer, value) => writer.Write((int)value)),
			new ElementAccessor(typeof(uint), reader => reader.ReadUInt32(), (writer, value) => writer.Write((uint)value)),

			new ElementAccessor(typeof(long), reader => reader.ReadInt64(), (writer, value) => writer.Write((long)value)),
			new ElementAccessor(typeof(ulong), reader => reader.ReadUInt64(), (writer, value) => writer.Write((ulong)value)),

			new ElementAccessor(typeof(float), reader => reader.ReadSingle(), (writer, value) => writer.Write((float)value)),
			new ElementAccessor(typeof(double), reader => reader.ReadDouble(), (writer, value) => writer.Write((double)value)),
		};

		static ElementAccessor GetElementAccessor(Type elementType)
		{
			// Returns null for any type that is not in the table, such as bool, char, decimal or a
			// struct type, so callers must check the result.
			return ElementAccessors.FirstOrDefault(accessor => accessor.Type == elementType);
		}

		#endregion

		#region ConversionTypeAttribute

		/// <summary>
		/// Records on a class or struct which managed type its members convert to.
		/// </summary>
		[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
		class ConversionTypeAttribute : Attribute
		{
			public ConversionTypeAttribute(Type destinationType)
			{
				DestinationType = destinationType;
			}

			public Type DestinationType { get; }
		}

		#endregion

		#region ConversionFieldAttribute

		/// <summary>
		/// Marks a source member for copying. PropertyName names the destination member, and null
		/// means the destination member has the same name as the source member.
		/// </summary>
		[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
		class ConversionFieldAttribute : Attribute
		{
			public ConversionFieldAttribute(string propertyName = null)
			{
				PropertyName = propertyName;
			}

			public string PropertyName { get; }

			public virtual ConversionField CreateConversionField(IMemberInfo sourceFieldInfo, Type destinationType)
			{
				string destinationPropertyName = PropertyName ?? sourceFieldInfo.Name;

				// Array members get element-by-element copying through ConversionArrayField; every
				// other member is copied as one value.
				if (!sourceFieldInfo.Type.IsArray) {
					return new ConversionField(sourceFieldInfo, destinationType, destinationPropertyName);
				}
				else {
					return new ConversionArrayField(sourceFieldInfo, destinationType, destinationPropertyName);
				}
			}
		}

		/// <summary>
		/// Marks a member whose own type carries conversion attributes. Its members are flattened
		/// onto the same destination object instead of mapping to a single destination property.
		/// </summary>
		class ConversionExpandedFieldAttribute : ConversionFieldAttribute
		{
			public ConversionExpandedFieldAttribute()
				: base(null)
			{

			}

			public override ConversionField CreateConversionField(IMemberInfo sourceFieldInfo, Type destinationType)
			{
				return new ConversionExpandedField(sourceFieldInfo, destinationType);
			}
		}

		/// <summary>
		/// ElementCountFieldName names a field or property on the same source type that holds how
		/// many array elements are in use. IsVariableArray lets that count exceed the array's
		/// length.
		/// </summary>
		class ConversionListFieldAttribute : ConversionFieldAttribute
		{
			public ConversionListFieldAttribute(string propertyName, string elementCountFieldName, bool isVariableArray = false)
				: base(propertyName)
			{
				ElementCountFieldName = elementCountFieldName;
				IsVariableArray = isVariableArray;
			}

			public string ElementCountFieldName { get; }

			public bool IsVariableArray { get; }

			public override ConversionField CreateConversionField(IMemberInfo sourceFieldInfo, Type destinationType)
			{
				string destinationPropertyName = PropertyName ?? sourceFieldInfo.Name;

				return new ConversionListField(sourceFieldInfo, destinationType, destinationPropertyName, ElementCountFieldName, IsVariableArray);
			}
		}

		/// <summary>
		/// Passes a count member name and the element type of the pointed-to data on to
		/// ConversionPointerField.
		/// </summary>
		class ConversionPointerFieldAttribute : ConversionFieldAttribute
		{
			public ConversionPointerFieldAttribute(string propertyName, string elementCountFieldName, Type sourceElementType)
				: base(propertyName)
			{
				ElementCountFieldName = elementCountFieldName;
				SourceElementType = sourceElementType;
			}

			public string ElementCountFieldName { get; }

			public Type SourceElementType { get; }

			public override ConversionField CreateConversionField(IMemberInfo sourceFieldInfo, Type destinationType)
			{
				string destinationPropertyName = PropertyName ?? sourceFieldInfo.Name;

				return new ConversionPointerField(sourceFieldInfo, destinationType, destinationPropertyName, ElementCountFieldName, SourceElementType);
			}
		}

		/// <summary>
		/// Static members are excluded, so conversion attributes on static fields or properties are
		/// never found.
		/// </summary>
		const BindingFlags DefaultBindingFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Skips readonly fields and properties that lack a getter or setter before looking at
		/// attributes. All fields are added before any property. Only the first
		/// ConversionFieldAttribute on a member is used, and because the type filter also matches
		/// derived attributes, the attribute subclass decides which ConversionField is built. A
		/// field whose destination cannot be resolved (IsValid false) is dropped silently, so a
		/// misspelled destination name just makes the member be ignored.
		/// </summary>
		static void AddConversionFileds(List<ConversionField> conversionFields, Type sourceType, Type destinationType)
		{
			foreach (var fieldInfo in sourceType.GetFields(DefaultBindingFlags).Where(info => !info.IsInitOnly)) {
				var attribute = fieldInfo.GetCustomAttributes(typeof(ConversionFieldAttribute), false).Cast<ConversionFieldAttribute>().FirstOrDefault();
				if (attribute != null) {
					var conversionField = attribute.CreateConversionField(new FieldMemberInfo(fieldInfo), destinationType);
					if (conversionField.IsValid) {
						conversionFields.Add(conversionField);
					}
				}
			}

			foreach (var propertyInfo in sourceType.GetProperties(DefaultBindingFlags).Where(info => info.CanRead && info.CanWrite)) {
				var attribute = propertyInfo.GetCustomAttributes(typeof(ConversionFieldAttribute), false).Cast<ConversionFieldAttribute>().FirstOrDefault();
				if (attribute != null) {
					var conversionField = attribute.CreateConversionField(new PropertyMemberInfo(propertyInfo), destinationType);
					if (conversionField.IsValid) {
						conversionFields.Add(conversionField);
					}
				}
			}
		}

		/// <summary>
		/// A null source gives null. Nullable targets are unwrapped first, so short 3 converted to
		/// int? becomes ChangeType(3, int), which is 3. For enum targets, Enum.ToObject takes the
		/// integral value, so byte 2 becomes the enum value 2 even when no member is defined for
		/// it. Exceptions from ChangeType propagate to the caller.
		/// </summary>
		static object ConvertTo(object sourceValue, Type requiredType)
		{
			object convertedValue = null;

			if (sourceValue != null) {
				var sourceType = sourceValue.GetType();
				if (requiredType.IsGenericType && requiredType.GetGenericTypeDefinition() == typeof(Nullable<>)) {
					requiredType = requiredType.GetGenericArguments()[0];
				}

				if (requiredType == sourceType) {
					convertedValue = sourceValue;
				}
				else if (requiredType.IsEnum) {
					convertedValue = Enum.ToObject(requiredType, sourceValue);
				}
				else {
					convertedValue = Convert.ChangeType(sourceValue, requiredType, CultureInfo.InvariantCulture);
				}
			}

			return convertedValue;
		}

		/// <summary>
		/// Swallows any exception and returns default(T). ConvertTo&lt;int&gt;("abc") and
		/// ConvertTo&lt;int&gt;(null) both yield 0, so callers cannot tell a failed conversion from
		/// a real zero.
		/// </summary>
		static T ConvertTo<T>(object sourceValue)
		{
			object convertedValue = null;

			try {
				convertedValue = ConvertTo(sourceValue, typeof(T));
			}
			catch (Exception) {
			}

			return (T)(convertedValue ?? default(T));
		}

		/// <summary>
		/// Adapts a FieldInfo to IMemberInfo so fields and properties are handled the same way. A
		/// field always counts as readable, and as writable unless it is readonly.
		/// </summary>
		class FieldMemberInfo : IMemberInfo
		{
			FieldInfo _fieldInfo;

			public FieldMemberInfo(FieldInfo fieldInfo)
			{
				_fieldInfo = fieldInfo;
			}

			public string Name => _fieldInfo.Name;

			public Type Type => _fieldInfo.FieldType;

			public Type DeclaringType => _fieldInfo.DeclaringType;

			public bool CanRead => true;

			public bool CanWrite => !_fieldInfo.IsInitOnly;

			public IEnumerable<T> GetCustomAttributes<T>()
			{
				return _fieldInfo.GetCustomAttributes(typeof(T), false).Cast<T>();
			}

			public object GetValue(object targetInstance)
			{
				return _fieldInfo.GetValue(targetInstance);
			}

			public void SetValue(object targetInstance, object objectValue)
			{
				_fieldInfo.SetValue(targetInstance, objectValue);
			}

			/// <summary>
			/// Looks for a field first and falls back to a property of the same name. Returns null
			/// when neither exists.
			/// </summary>
			public static IMemberInfo GetField(Type targetType, string fieldName)
			{
				IMemberInfo memberInfo = null;

				var fieldInfo = targetType.GetField(fieldName, DefaultBindingFlags);
				if (fieldInfo == null) {
					var propertyInfo = targetType.GetProperty(fieldName, DefaultBindingFlags);
					if (propertyInfo != null) {
						memberInfo = new PropertyMemberInfo(propertyInfo);
					}
				}
				else {
					memberInfo = new FieldMemberInfo(fieldInfo);
				}

				return memberInfo;
			}
		}

		class PropertyMemberInfo : IMemberInfo
		{
			PropertyInfo _propertyInfo;

			public PropertyMemberInfo(PropertyInfo propertyInfo)
			{
				_propertyInfo = propertyInfo;
			}

			public string Name => _propertyInfo.Name;

			public Type Type => _propertyInfo.PropertyType;

			public Type DeclaringType => _propertyInfo.DeclaringType;

			public bool CanRead => _propertyInfo.CanRead;

			public bool CanWrite => _propertyInfo.CanWrite;

			public IEnumerable<T> GetCustomAttributes<T>()
			{
				return _propertyInfo.GetCustomAttributes(typeof(T), false).Cast<T>();
			}

			public object GetValue(object targetInstance)
			{
				return _propertyInfo.GetValue(targetInstance);
			}

			public void SetValue(object targetInstance, object objectValue)
			{
				_propertyInfo.SetValue(targetInstance, objectValue);
			}

			/// <summary>
			/// Same lookup as FieldMemberInfo.GetField with the opposite preference: property
			/// first, then field.
			/// </summary>
			public static IMemberInfo GetProperty(Type targetType, string propertyName)
			{
				IMemberInfo memberInfo = null;

				var propertyInfo = targetType.GetProperty(propertyName, DefaultBindingFlags);
				if (propertyInfo == null) {
					var fieldInfo = targetType.GetField(propertyName, DefaultBindingFlags);
					if (fieldInfo != null) {
						memberInfo = new FieldMemberInfo(fieldInfo);
					}
				}
				else {
					memberInfo = new PropertyMemberInfo(propertyInfo);
				}

				return memberInfo;
			}
		}

		/// <summary>
		/// Maps one source member to one destination member. IsValid stays false when the name is
		/// null, the destination member is missing, or it is not both readable and writable;
		/// ConvertTo and ConvertFrom then do nothing.
		/// </summary>
		public class ConversionField
		{
			public ConversionField(IMemberInfo sourceFieldInfo, Type destinationType, string destinationPropertyName)
			{
				SourceFieldInfo = sourceFieldInfo;

				if (destinationPropertyName != null) {
					DestinationPropertyInfo = PropertyMemberInfo.GetProperty(destinationType, destinationPropertyName);
					if (DestinationPropertyInfo != null) {
						IsValid = DestinationPropertyInfo.CanRead && DestinationPropertyInfo.CanWrite;
					}
				}
			}

			public bool IsValid { get; protected set; }

			public IMemberInfo SourceFieldInfo { get; }

			protected IMemberInfo DestinationPropertyInfo { get; }

			protected string SourceFieldName => $"{SourceFieldInfo.DeclaringType.Name}.{SourceFieldInfo.Name}";

			protected string DestinationPropertyName => $"{DestinationPropertyInfo?.DeclaringType.Name}.{DestinationPropertyInfo?.Name}";

			/// <summary>
			/// Copies from source to destination. A source value that implements IConvertible
			/// produces its own destination value through ConvertTo(). Any other value goes through
			/// NativeStructures.ConvertTo to the destination member's type, which can throw when
			/// the types are incompatible.
			/// </summary>
			public virtual void ConvertTo(object sourceObject, object destinationObject)
			{
				if (IsValid) {
					var sourceValue = SourceFieldInfo.GetValue(sourceObject);
					object destinationValue = null;
					if (sourceValue is IConvertible convertible) {
						destinationValue = convertible.ConvertTo();
					}
					else {
						destinationValue = NativeStructures.ConvertTo(sourceValue, DestinationPropertyInfo.Type);
					}
					DestinationPropertyInfo.SetValue(destinationObject, destinationValue);
				}
			}

			/// <summary>
			/// Works in reverse: reads the destination member and writes the result into the source
			/// member. An IConvertible source value rebuilds itself from the destination value.
			/// When sourceObject is a boxed struct, the write lands in that box, so the caller must
			/// keep using the same boxed instance to see the change.
			/// </summary>
			public virtual void ConvertFrom(object sourceObject, object destinationObject)
			{
				if (IsValid) {
					var sourceValue = SourceFieldInfo.GetValue(sourceObject);
					var destinationValue = DestinationPropertyInfo.GetValue(destinationObject);
					if (sourceValue is IConvertible convertible) {
						sourceValue = convertible.ConvertFrom(destinationValue);
					}
					else {
						sourceValue = NativeStructures.ConvertTo(destinationValue, SourceFieldInfo.Type);
					}
					SourceFieldInfo.SetValue(sourceObject, sourceValue);
				}
			}
		}

		/// <summary>
		/// Copies element by element into arrays that already exist on both sides; neither array is
		/// replaced or resized.
		/// </summary>
		class ConversionArrayField : ConversionField
		{
			Type _sourceElementType;
			Type _destinationElementType;

			public ConversionArrayField(IMemberInfo sourceFieldInfo, Type destinationType, string destinationPropertyName)
				: base(sourceFieldInfo, destinationType, destinationPropertyName)
			{
				if (DestinationPropertyInfo != null) {
					// Replaces the base validity rule. The destination only has to be readable,
					// because elements are written into the array it returns rather than into the
					// property itself.
					if (SourceFieldInfo.Type.IsArray && DestinationPropertyInfo.CanRead && DestinationPropertyInfo.Type.IsArray) {
						_sourceElementType = SourceFieldInfo.Type.GetElementType();
						_destinationElementType = DestinationPropertyInfo.Type.GetElementType();
						IsValid = true;
					}
					else {
						IsValid = false;
					}
				}
			}

			/// <summary>
			/// Copies min(source length, destination length) elements. With 4 source and 3
			/// destination elements, indices 0 to 2 are written and the last source element is
			/// ignored. Extra destination elements keep their values, and a null array on either
			/// side makes this a no-op.
			/// </summary>
			public override void ConvertTo(object sourceObject, object destinationObject)
			{
				if (IsValid) {
					if (SourceFieldInfo.GetValue(sourceObject) is Array sourceArray) {
						if (DestinationPropertyInfo.GetValue(destinationObject) is Array destinationArray) {
							for (int i = 0; i < destinationArray.Length; ++i) {
								if (i < sourceArray.Length) {
									var sourceValue = sourceArray.GetValue(i);
									object destinationValue = null;
									if (sourceValue is IConvertible convertible) {
										destinationValue = convertible.ConvertTo();
									}
									else {
										destinationValue = NativeStructures.ConvertTo(sourceValue, _destinationElementType);
									}
									destinationArray.SetValue(destinationValue, i);
								}
							}
						}
					}
				}
			}

			/// <summary>
			/// Uses the same overlap rule in reverse, writing into the source array in place.
			/// </summary>
			public override void ConvertFrom(object sourceObject, object destinationObject)
			{
				if (IsValid) {
					if (SourceFieldInfo.GetValue(sourceObject) is Array sourceArray) {
						if (DestinationPropertyInfo.GetValue(destinationObject) is Array destinationArray) {
							for (int i = 0; i < sourceArray.Length; ++i) {
								if (i < destinationArray.Length) {
									var sourceValue = sourceArray.GetValue(i);
									var destinationValue = destinationArray.GetValue(i);
									if (sourceValue is IConvertible convertible) {
										sourceValue = convertible.ConvertFrom(destinationValue);
									}
									else {
										sourceValue = NativeStructures.ConvertTo(destinationValue, _sourceElementType);
									}
									sourceArray.SetValue(sourceValue, i);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes a null destination name so the base leaves DestinationPropertyInfo unset. It then
		/// builds sub-fields from the nested member's type against the outer destination type, and
		/// counts as valid however many sub-fields resolved.
		/// </summary>
		class ConversionExpandedField : ConversionField
		{
			List<ConversionField> _conversionFields;

			public ConversionExpandedField(IMemberInfo sourceFieldInfo, Type destinationType)
				: base(sourceFieldInfo, destinationType, null)
			{
				_conversionFields = new List<ConversionField>();

				AddConversionFileds(_conversionFields, SourceFieldInfo.Type, destinationType);

				IsValid = true;
			}

			public override void ConvertTo(object sourceObject, object destinationObject)
			{
				var sourceValue = SourceFieldInfo.GetValue(sourceObject);
				// A null nested value skips every sub-field.
				if (sourceValue != null) {
					foreach (var conversionField in _conversionFields) {
						conversionField.ConvertTo(sourceValue, destinationObject);
					}
				}
			}

			public override void ConvertFrom(object sourceObject, object destinationObject)
			{
				var sourceValue = SourceFieldInfo.GetValue(sourceObject);
				if (sourceValue != null) {
					foreach (var conversionField in _conversionFields) {
						conversionField.ConvertFrom(sourceValue, destinationObject);
					}
					// For a struct-typed member, GetValue returns a boxed copy and the sub-fields
					// change that copy. Writing it back here is what makes the changes reach the
					// outer object.
					SourceFieldInfo.SetValue(sourceObject, sourceValue);
				}
			}
		}

		public partial class ConversionListField : ConversionField
		{
			/// <summary>
			/// The count member is looked up on the array member's declaring type, so it must sit
			/// beside the array in the same type.
			/// </summary>
			protected IMemberInfo _elementCountFieldInfo;

			public ConversionListField(IMemberInfo sourceFieldInfo, Type destinationType, string destinationPropertyName, string elementCountFieldName,  bool isVariableArray)
				: base(sourceFieldInfo, destinationType, destinationPropertyName)
			{
				if (DestinationPropertyInfo != null) {
					_elementCountFieldInfo = FieldMemberInfo.GetField(sourceFieldInfo.DeclaringType, elementCountFieldName);

					var destinationPropertyType = DestinationPropertyInfo.Type;
					var destinationElementTypes = destinationPropertyType.GetGenericArguments();
					// Requires a readable and writable count member, an array source, and a
					// readable destination with exactly one generic argument that is an IList or
					// IList<>; a List<int> destination qualifies. The argument-count check comes
					// first, so GetGenericTypeDefinition is only reached for generic types.
					if ((_elementCountFieldInfo?.CanRead ?? false) && (_elementCountFieldInfo?.CanWrite ?? false) && (SourceFieldInfo.Type).IsArray && DestinationPropertyInfo.CanRead && destinationElementTypes.Length==1) {
						if (typeof(IList).IsAssignableFrom(destinationPropertyType) || destinationPropertyType.GetGenericTypeDefinition() == typeof(IList<>)) {
							SourceElementType = SourceFieldInfo.Type.GetElementType();
							DestinationElementType = destinationElementTypes[0];
							IsVariableArray = isVariableArray;
							IsValid = true;
						}
						else {
							IsValid = false;
						}
					}
					else {
						IsValid = false;
					}
				}
			}

			public Type SourceElementType { get; }

			public Type DestinationElementType { get; }

			public bool IsVariableArray { get; }

			public override void ConvertTo(object sourceObject, object destinationObject)
			{
				if (IsValid) {
					if (SourceFieldInfo.GetValue(sourceObject) is Array sourceArray) {
						if (DestinationPropertyInfo.GetValue(destinationObject) is IList destinationList) {
							// Reads the count through ConvertTo<int>, so an unconvertible count
							// becomes 0. It then clears the list and adds min(count, array length)
							// elements through AddElement: with count 5 and an 8-element array,
							// the list ends with 5 entries.
							int sourceElementCount =ConvertTo<int>(_elementCountFieldInfo.GetValue(sourceObject));

							destinationList.Clear();
							for (int i = 0; i < sourceElementCount && i < sourceArray.Length; ++i) {
								AddElement(sourceArray.GetValue(i), destinationList);
							}
						}
					}
				}
			}

			public override void ConvertFrom(object sourceObject, object destinationObject)
			{
				if (IsValid) {
					if (SourceFieldInfo.GetValue(sourceObject) is Array sourceArray) {
						if (DestinationPropertyInfo.GetValue(destinationObject) is IList destinationList) {
							// Starts from the list's Count. A fixed array clamps the count before
							// it is stored, while a variable array stores the full count and
							// clamps only for copying. For a 5-item list and a 3-element array:
							// fixed stores 3 and copies 3; variable stores 5 and copies 3. Array
							// elements past the copied range keep their old values.
							int destinationElementCount = destinationList.Count;
							if (!IsVariableArray && destinationElementCount > sourceArray.Length) {
								destinationElementCount = sourceArray.Length;
							}
							// Converts the count to the count member's own type, such as short or
							// uint, before storing it.
							var convertedCount = NativeStructures.ConvertTo(destinationElementCount, _elementCountFieldInfo.Type);
							_elementCountFieldInfo.SetValue(sourceObject, convertedCount);
							if (IsVariableArray && destinationElementCount > sourceArray.Length) {
								destinationElementCount = sourceArray.Length;
							}
							for (int i = 0; i < destinationElementCount; ++i) {
								var sourceValue = sourceArray.GetValue(i);
								var destinationValue = destinationList[i];
								if (sourceValue is IConvertible convertible) {
									sourceValue = convertible.ConvertFrom(destinationValue);
								}
								else {
									sourceValue = NativeStructures.ConvertTo(destinationValue, SourceElementType);
								}
								sourceArray.SetValue(sourceValue, i);
							}
						}
					}
				}
			}

			/// <summary>
			/// Applies only to valid variable arrays. Returns how many elements the stored count
			/// claims beyond the array's length: count 7 with a 3-element array gives 4. Returns 0
			/// otherwise, including when the count is at most the length or cannot be read as an
			/// int.
			/// </summary>
			public int GetAdditionalElementCount(object sourceObject)
			{
				int additionalElementCount = 0;
				if (IsValid && IsVariableArray) {
					if (SourceFieldInfo.GetValue(sourceObject) is Array sourceArray) {
						int sourceElementCount = ConvertTo<int>(_elementCountFieldInfo.GetValue(sourceObject));
						if (sourceElementCount > sourceArray.Length) {
							additionalElementCount = sourceElementCount - sourceArray.Length;
						}
					}
				}

				return additionalElementCount;
			}
		}

		#endregion

		#region XmlConvertion

		/// <summary>
		/// Lists the XML encodings, each keyed by an exact value type and a header. Floats and
		/// doubles are written as "0", "1" or a hex image of their bytes, and strings as hex text.
		/// Types not listed are stored as plain invariant text without a header.
		/// </summary>
		static readonly XmlTextConversion[] XmlTextConversions = new XmlTextConversion[]
		{
			new XmlTextConversion(typeof(float), "@FtoX@",
				text => XmlTextToRealValue(text, 0f, 1f, bytes => BitConverter.ToSingle(bytes, 0)),
				value => XmlTextFromRealValue(value, 0f, 1f, value2 => BitConverter.GetBytes((float)value2)) 
			),
			new XmlTextConversion(typeof(double), "@DtoX@",
				text => XmlTextToRealValue(text, 0d, 1d, bytes => BitConverter.ToDouble(bytes, 0)),
				value => XmlTextFromRealValue(value, 0d, 1d, value2 => BitConverter.GetBytes((double)value2))
			),
			new XmlTextConversion(typeof(string), "@StoX@",
				text => Calvetix.LabSolutions.IO.Generic.Tool.HexStringToString(text), 
				value => Calvetix.LabSolutions.IO.Generic.Tool.StringToHexString((string)value)
			),
		};

		static readonly Regex XmlTextConversionRegex = new Regex("^(@\\w+@)(.*)");

		/// <summary>
		/// Destination properties only need to be readable, and every field is considered, readonly
		/// ones included. One attribute may create several elements.
		/// </summary>
		static void AddConversionXmlElements(List<ConversionXmlElement> conversionXmlElements, Type destinationType)
		{
			foreach (var propertyInfo in destinationType.GetProperties(DefaultBindingFlags).Where(info => info.CanRead)) {
				var attribute = propertyInfo.GetCustomAttributes(typeof(ConversionXmlElementAttribute), false).Cast<ConversionXmlElementAttribute>().FirstOrDefault();
				if (attribute != null) {
					var memberInfo = new PropertyMemberInfo(propertyInfo);
					conversionXmlElements.AddRange(attribute.CreateConversionXmlElements(memberInfo).Cast<ConversionXmlElement>());
				}
			}

			foreach (var fieldInfo in destinationType.GetFields(DefaultBindingFlags)) {
				var attribute = fieldInfo.GetCustomAttributes(typeof(ConversionXmlElementAttribute), false).Cast<ConversionXmlElementAttribute>().FirstOrDefault();
				if (attribute != null) {
					var memberInfo = new FieldMemberInfo(fieldInfo);
					conversionXmlElements.AddRange(attribute.CreateConversionXmlElements(memberInfo).Cast<ConversionXmlElement>());
				}
			}
		}

		static object XmlTextToValue(string xmlText, Type requiredType)
		{
			object objectValue = null;
			XmlTextConversion conversion = null;

			// parse gained header and text value
			var match = XmlTextConversionRegex.Match(xmlText);
			if (match.Success) {
				// The header must match exactly. Text with an unknown header, such as "@abc@12",
				// is kept whole as a string, header included.
				conversion = XmlTextConversions.FirstOrDefault(conv => conv.Header == match.Groups[1].Value);
			}
			if (conversion == null) {
				objectValue = xmlText;
			}
			else {
				objectValue = conversion.ConvertTo(match.Groups[2].Value);
			}

			// Converts when the decoded type differs from the required one. "@FtoX@1" yields 1f,
			// which becomes 1d for a double target, and plain "12" becomes the int 12 for an int
			// target. Conversion exceptions propagate.
			if (objectValue != null && objectValue.GetType() != requiredType) {
				objectValue = Convert.ChangeType(objectValue, requiredType, CultureInfo.InvariantCulture);
			}

			return objectValue;
		}

		static string XmlTextFromValue(object objectValue)
		{
			string xmlText = null;

			if (objectValue != null) {
				var valueType = objectValue.GetType();
				// Looks up the exact runtime type, so subclasses or other numeric types fall
				// through to invariant text. For example, int 12 becomes "12", and a null value
				// gives "".
				var conversion = XmlTextConversions.FirstOrDefault(conv => conv.Type == valueType);
				if (conversion == null) {
					xmlText = (string)Convert.ChangeType(objectValue, typeof(string), CultureInfo.InvariantCulture);
				}
				else {
					xmlText = conversion.Header + conversion.ConvertFrom(objectValue);
				}
			}

			return xmlText??"";
		}

		static object XmlTextToRealValue(string xmlText, object zeroValue, object oneValue, Func<byte[], object> convertDelegate)
		{
			object realValue = zeroValue;

			// "0" and "1" are shortcuts. Any other text is decoded from hex, and on little-endian
			// machines the bytes are reversed, so the text always holds the most significant byte
			// first whatever the platform.
			if (xmlText == "0") {
				// this value is zeroValue which is already set
			}
			else if (xmlText == "1") {
				realValue = oneValue;
			}
			else {
				var bytesValue = Calvetix.LabSolutions.IO.Generic.Tool.HexStringToBytes(xmlText);
				if (BitConverter.IsLittleEndian) {
					bytesValue = bytesValue.Reverse().ToArray();
				}
				realValue = convertDelegate(bytesValue);
			}

			return realValue;
		}

		static string XmlTextFromRealValue(object realValue, object zeroValue, object oneValue, Func<object, byte[]> convertDelegate)
		{
			string xmlText = "";

			// Mirrors XmlTextToRealValue. Equals only matches a boxed value of the same type, so
			// float 1f matches oneValue 1f and becomes "1", while other values become
			// reversed-byte hex.
			if (realValue.Equals(zeroValue)) {
				xmlText = "0";
			}
			else if (realValue.Equals(oneValue)) {
				xmlText = "1";
			}
			else {
				var bytesValue = convertDelegate(realValue);
				if (BitConverter.IsLittleEndian) {
					bytesValue = bytesValue.Reverse().ToArray();
				}
				xmlText = Calvetix.LabSolutions.IO.Generic.Tool.BytesToHexString(bytesValue, false);
			}

			return xmlText;
		}

		#endregion
	}
}
