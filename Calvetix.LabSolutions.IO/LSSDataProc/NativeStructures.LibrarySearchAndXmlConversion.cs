/*
 * Maps native PDA library-search records to managed parameter objects and moves managed objects to
 * and from XML by reflection. The three P/Invoke layouts use Pack = 8 sequential layout, and each
 * routes its IConvertible calls through one shared static Converter. The XML side is a tree of
 * converters. XmlConverter<DT> builds a ConversionXmlRootElement from DT, and that root fills its
 * child list through AddConversionXmlElements. Each child is a plain element, an array slot or a
 * list, and it reads or writes one IMemberInfo of the object it is handed. Reading walks the
 * XDocument downward and sets member values. Writing builds elements in the same order and adds
 * each to its parent only after the element's own children are filled.
 */
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Linq;
    using global::Calvetix.LabSolutions.IO.Generic;
    using global::Calvetix.LabSolutions.IO.Generic.Param.PDA;
    /// <summary>
    /// ネイティブオブジェクトを表します。
    /// </summary>
    internal static partial class NativeStructures
    {
        #region HighLevelIO

#region S_PDA_LIB_SRCH_PARAM P/Invoke構造体

        /// <summary>
        /// Field order and types here fix the native byte offsets, so reordering or retyping a
        /// field shifts every later offset and changes the size the static constructor checks.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(PDALibSearchParam))]
        public class S_PDA_LIB_SRCH_PARAM : IConvertible
        {
            /// <summary>
            /// One converter per layout type, shared by all instances; both explicit IConvertible
            /// methods below delegate to it.
            /// </summary>
            public static readonly Converter<
                NativeStructures.S_PDA_LIB_SRCH_PARAM,
                global::Calvetix.LabSolutions.IO.Generic.Param.PDA.PDALibSearchParam> Converter
                    = new Converter<
                        NativeStructures.S_PDA_LIB_SRCH_PARAM,
                        global::Calvetix.LabSolutions.IO.Generic.Param.PDA.PDALibSearchParam>();

            #region 定数

            /// <summary>
            /// Worked layout: the two ints fill 0–8, the four shorts 8–16, ratio 16–20,
            /// use_folder_spc 20–22, spc_folder 22–282 and reserve2 282–286; padding to the 4-byte
            /// field alignment gives 288.
            /// </summary>
            private static readonly int DefaultSize = 288; // = 260 + 4 + 12 + 2 + 4 + 6

            #endregion 定数

            #region フィールド

            [ConversionField("start_wave")]
            private int start_wave;

            [ConversionField("end_wave")]
            private int end_wave;

            [ConversionField("step")]
            private short step;

            [ConversionField("max_hit_cnts")]
            private short max_hit_cnts;

            [ConversionField("prefilter")]
            private short prefilter;

            [ConversionField("use_folder_lib")]
            private short use_folder_lib;

            [ConversionField("ratio")]
            private float ratio;

            [ConversionField("use_folder_spc")]
            private short use_folder_spc;

            /// <summary>
            /// Raw fixed-length buffer that carries no ConversionField of its own; conversion
            /// reaches it only as a string through SpcFolder.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
            private byte[] spc_folder;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private short[] reserve2;

            #endregion フィールド

            #region コンストラクタ

            /// <summary>
            /// The result of Marshal.SizeOf is discarded. It is called so that the marshaling
            /// layout is computed on first use of the type, and a layout that cannot be marshaled
            /// throws there rather than at a later native call.
            /// </summary>
            static S_PDA_LIB_SRCH_PARAM()
            {
                Marshal.SizeOf(typeof(NativeStructures.S_PDA_LIB_SRCH_PARAM));
            }

            #endregion コンストラクタ

            #region プロパティ

            /// <summary>
            /// Exposes spc_folder as text; the setter caps the stored bytes at the 260-byte buffer
            /// length.
            /// </summary>
            [ConversionField("spc_folder")]
            public string SpcFolder
            {
                get { return Tool.BytesToString(this.spc_folder); }
                set { this.spc_folder = Tool.StringToBytes(value, 260); }
            }

            #endregion プロパティ

            #region C++データとの相互変換メソッド

            /// <summary>
            /// Passes null as the destination, leaving the Converter to produce the managed object
            /// itself.
            /// </summary>
            object IConvertible.ConvertTo()
            {
                return S_PDA_LIB_SRCH_PARAM.Converter.ConvertTo(this, null);
            }

            /// <summary>
            /// Fills or returns destinationObject from this instance's fields through the shared
            /// Converter.
            /// </summary>
            object IConvertible.ConvertFrom(object destinationObject)
            {
                return S_PDA_LIB_SRCH_PARAM.Converter.ConvertFrom(this, destinationObject);
            }

            #endregion C++データとの相互変換メソッド
        }
#endregion


#region S_PDA_LIB_PREFILTER P/Invoke構造体

/// <summary>
/// Value type, so each assignment or boxing copies all 648 bytes; changes made to a copy do not
/// reach the original.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(PDALibPreFilter))]
        public struct S_PDA_LIB_PREFILTER : IConvertible
        {
            public static readonly Converter<
                NativeStructures.S_PDA_LIB_PREFILTER,
                global::Calvetix.LabSolutions.IO.Generic.Param.PDA.PDALibPreFilter> Converter
                    = new Converter<
                        NativeStructures.S_PDA_LIB_PREFILTER,
                        global::Calvetix.LabSolutions.IO.Generic.Param.PDA.PDALibPreFilter>();

            #region 定数

            /// <summary>
            /// Worked layout: compname ends at 276 and enable_lambda at 278; Lmax aligns to 280 and
            /// ends at 292; the doubles sit 8-aligned at 304–320; the FILETIME halves take 320–328,
            /// szParam 328–584 and reserve2 584–648.
            /// </summary>
            private const int DefaultSize = 648;

            #endregion 定数

            #region フィールド

            [ConversionField("IsEnable")]
            public short enable;

            [ConversionField("IsEnableWavelengthRangeFilter")]
            public short enable_wave;

            [ConversionField("StartWavelength")]
            public int start_wave;

            [ConversionField("EndWavelength")]
            public int end_wave;

            [ConversionField("StepWavelength")]
            public int step_wave;

            [ConversionField("IsEnableCompoundNameFilter")]
            public short enable_comp;

            /// <summary>
            /// Pads enable_comp out to four bytes so compname starts at offset 20; without a
            /// ConversionField it is never transferred.
            /// </summary>
            private short reserve1;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            private byte[] compname;

            [ConversionField("IsEnableLambdaMaxFilter")]
            public short enable_lambda;

            /// <summary>
            /// Three inline ints. A two-byte gap after enable_lambda puts this array at offset 280.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            [ConversionField("LambdaMaxWavelengths")]
            public int[] Lmax;

            [ConversionField("LambdaMaxBandWidth")]
            public short bandwidth;

            [ConversionField("PreFilterIndex")]
            public short prefilter_index;

            [ConversionField("IntParameter1")]
            public int lParam1;

            [ConversionField("IntParameter2")]
            public int lParam2;

            [ConversionField("DoubleParameter1")]
            public double dfParam1;

            [ConversionField("DoubleParameter2")]
            public double dfParam2;

            /// <summary>
            /// Low and high halves of a 64-bit FILETIME value, reachable by conversion only through
            /// DateTimeParam.
            /// </summary>
            private uint dwLowDateTimeParam;

            private uint dwHighDateTimeParam;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            private byte[] szParam;

            /// <summary>
            /// Trailing reserved block of 64 bytes that brings the struct to exactly 648 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private short[] reserve2;

            #endregion フィールド

            #region コンストラクタ

            /// <summary>
            /// Forces the marshaling layout check on first use, as in S_PDA_LIB_SRCH_PARAM.
            /// </summary>
            static S_PDA_LIB_PREFILTER()
            {
                Marshal.SizeOf(typeof(NativeStructures.S_PDA_LIB_PREFILTER));
            }

            #endregion コンストラクタ

            #region プロパティ

            [ConversionField("CompoundName")]
            public string CompName
            {
                get { return Tool.BytesToString(this.compname); }
                set { this.compname = Tool.StringToBytes(value, 256); }
            }

            /// <summary>
            /// Joins and splits the two FILETIME halves so that conversion sees a DateTime.
            /// </summary>
            [ConversionField("DateTimeParam")]
            public DateTime DateTimeParam
            {
                get
                {
                    // The uint low half widens to long with zero extension, so a sign bit in it
                    // does not leak. Example: high = 1, low = 2 gives 0x0000000100000002.
                    long fileTime = this.dwLowDateTimeParam | (((long)this.dwHighDateTimeParam) << 32);
                    return DateTime.FromFileTime(fileTime);
                }
                set
                {
                    // ToFileTime treats the value as local time, converts it to UTC and throws
                    // ArgumentOutOfRangeException for moments before 1601 UTC. FromFileTime above
                    // reverses this to local time.
                    long fileTime = value.ToFileTime();
                    // The cast to uint keeps the low 32 bits; the shift then stores the upper 32
                    // bits.
                    this.dwLowDateTimeParam = (uint)fileTime;
                    this.dwHighDateTimeParam = (uint)(fileTime >> 32);
                }
            }

            /// <summary>
            /// Text view of szParam; the setter limits the stored bytes to 256.
            /// </summary>
            [ConversionField("StringParameter")]
            public string strParam
            {
                get { return Tool.BytesToString(this.szParam); }
                set { this.szParam = Tool.StringToBytes(value, 256); }
            }

            #endregion プロパティ

            #region C++データとの相互変換メソッド

            /// <summary>
            /// Calling through the interface boxes this struct, so the Converter reads from a copy.
            /// </summary>
            object IConvertible.ConvertTo()
            {
                return S_PDA_LIB_PREFILTER.Converter.ConvertTo(this, null);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return S_PDA_LIB_PREFILTER.Converter.ConvertFrom(this, destinationObject);
            }

            #endregion C++データとの相互変換メソッド
        }
#endregion

#region S_PDA_LIB_PREFITER_LIST P/Invoke構造体

/// <summary>
/// List header with room for one inline S_PDA_LIB_PREFILTER entry; the entry count lives in
/// max_row.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(PDALibPreFilterList))]
        public struct S_PDA_LIB_PREFITER_LIST : IConvertible
        {
            public static readonly Converter<
                NativeStructures.S_PDA_LIB_PREFITER_LIST,
                global::Calvetix.LabSolutions.IO.Generic.Param.PDA.PDALibPreFilterList> Converter
                    = new Converter<
                        NativeStructures.S_PDA_LIB_PREFITER_LIST,
                        global::Calvetix.LabSolutions.IO.Generic.Param.PDA.PDALibPreFilterList>();

            #region 定数

            /// <summary>
            /// Worked layout: max_row and reserve take 8 bytes, then one 648-byte entry starts at
            /// 8-aligned offset 8, giving 656.
            /// </summary>
            private const int DefaultSize = 656; // = max_row 2 + reserve 2 * 3 + S_PDA_LIB_PREFILTER 648 * 不定個

            #endregion 定数

            #region フィールド

            /// <summary>
            /// Entry count; the ConversionListField on Filter names this member.
            /// </summary>
            private short max_row;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            private short[] reserve;

            /// <summary>
            /// SizeConst = 1 reserves space for exactly one entry in the marshaled layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Table", "max_row", true)]
            private S_PDA_LIB_PREFILTER[] Filter;

            #endregion フィールド

            #region コンストラクタ

            /// <summary>
            /// Forces the marshaling layout check, including the nested struct array, on first use.
            /// </summary>
            static S_PDA_LIB_PREFITER_LIST()
            {
                Marshal.SizeOf(typeof(NativeStructures.S_PDA_LIB_PREFITER_LIST));
            }

            #endregion コンストラクタ

            #region C++データとの相互変換メソッド

            object IConvertible.ConvertTo()
            {
                return S_PDA_LIB_PREFITER_LIST.Converter.ConvertTo(this, null);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return S_PDA_LIB_PREFITER_LIST.Converter.ConvertFrom(this, destinationObject);
            }

            #endregion C++データとの相互変換メソッド
        }
        #endregion


        /// <summary>
        /// Marks a type as an XML element group. On the root type TypeName becomes the root element
        /// name; on a member's type it makes ConversionXmlElement treat the member as a nested
        /// element with children.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
        public class ConversionXmlTypeAttribute : Attribute
        {
            #region コンストラクタ

            public ConversionXmlTypeAttribute(string typeName)
            {
                this.TypeName = typeName;
            }

            #endregion コンストラクタ

            #region プロパティ

            public string TypeName { get; }

            #endregion プロパティ
        }

        /// <summary>
        /// Maps one field or property to a child element. A null elementName falls back to the
        /// member's own name.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
        public class ConversionXmlElementAttribute : Attribute
        {
            #region コンストラクタ

            public ConversionXmlElementAttribute(string elementName = null)
            {
                this.ElementName = elementName;
            }

            #endregion コンストラクタ

            #region プロパティ

            public string ElementName { get; }

            #endregion プロパティ

            #region メソッド

            /// <summary>
            /// Yields at most one converter. It yields nothing when the argument is not an
            /// IMemberInfo or the built converter reports IsValid false.
            /// </summary>
            public virtual IEnumerable<object> CreateConversionXmlElements(object destinationPropertyInfo)
            {
                if (destinationPropertyInfo is IMemberInfo memberInfo)
                {
                    ConversionXmlElement conversion = new ConversionXmlElement(this.ElementName ?? memberInfo.Name, memberInfo);

                    if (conversion.IsValid)
                    {
                        yield return conversion;
                    }
                }
            }

            #endregion メソッド
        }

        /// <summary>
        /// Expands a fixed-length array member into ElementCount sibling elements, one per slot.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
        public class ConversionXmlArrayAttribute : ConversionXmlElementAttribute
        {
            #region コンストラクタ

            /// <summary>
            /// elementName is a composite format string; each slot's {0} is replaced with OriginNo
            /// plus the slot index.
            /// </summary>
            public ConversionXmlArrayAttribute(string elementName, int originNo, int elementCount) : base(elementName)
            {
                this.OriginNo = originNo;
                this.ElementCount = elementCount;
            }

            #endregion コンストラクタ

            #region プロパティ

            public int OriginNo { get; }

            public int ElementCount { get; }
            #endregion プロパティ

            #region メソッド

            public override IEnumerable<object> CreateConversionXmlElements(object destinationPropertyInfo)
            {
                IEnumerable<object> conversions = Enumerable.Empty<object>();

                if (destinationPropertyInfo is IMemberInfo memberInfo)
                {
                    string elementName = this.ElementName ?? memberInfo.Name;

                    // Lazily evaluated, so the converters are built when the sequence is
                    // enumerated. Enumerable.Range throws at once when ElementCount is negative.
                    conversions = Enumerable.Range(0, this.ElementCount)
                        .Select(index => new ConversionXmlArrayElement(
                            elementName,
                            memberInfo,
                            this.OriginNo,
                            index)).Where(conversion => conversion.IsValid);
                }

                return conversions;
            }

            #endregion メソッド
        }

        /// <summary>
        /// Maps an IList&lt;T&gt; member to repeated elements that carry a numbering attribute,
        /// plus an optional element holding the item count.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
        public class ConversionXmlListAttribute : ConversionXmlElementAttribute
        {
            #region コンストラクタ

            /// <summary>
            /// noAttributeName names the XML attribute that holds each item's number; originNo is
            /// the number given to index 0.
            /// </summary>
            public ConversionXmlListAttribute(
                string elementName,
                string noAttributeName,
                int originNo,
                string elementCountElementName = null)
                : base(elementName)
            {
                this.NoAttributeName = noAttributeName;
                this.OriginNo = originNo;
                this.ElementCountElementName = elementCountElementName;
            }

            #endregion コンストラクタ

            #region プロパティ

            public string NoAttributeName { get; }

            public int OriginNo { get; }

            public string ElementCountElementName { get; }

            #endregion プロパティ

            #region メソッド

            /// <summary>
            /// Yields the list converter only when it reports IsValid.
            /// </summary>
            public override IEnumerable<object> CreateConversionXmlElements(object destinationPropertyInfo)
            {
                if (destinationPropertyInfo is IMemberInfo memberInfo)
                {
                    ConversionXmlList conversion = new ConversionXmlList(
                        this.ElementName ?? memberInfo.Name,
                        memberInfo,
                        this.NoAttributeName,
                        this.OriginNo,
                        this.ElementCountElementName);

                    if (conversion.IsValid)
                    {
                        yield return conversion;
                    }
                }
            }

            #endregion メソッド
        }

        /// <summary>
        /// Base converter for one member. With an empty child list it copies the element text to or
        /// from the member value; otherwise it recurses into the object the member holds.
        /// </summary>
        private class ConversionXmlElement
        {
            #region フィールド

            /// <summary>
            /// Filled only in the constructor's nested branch. ConvertTo and ConvertFrom use an
            /// empty list to mean a leaf value.
            /// </summary>
            private List<ConversionXmlElement> _conversionXmlElements = new List<ConversionXmlElement>();

            #endregion フィールド

            #region コンストラクタ

            public ConversionXmlElement(string elementName, IMemberInfo destinationPropertyInfo)
            {
                SourceElementName = elementName;
                DestinationPropertyInfo = destinationPropertyInfo;

                // A null or unreadable member leaves IsValid false, which turns both conversion
                // methods into no-ops.
                if (DestinationPropertyInfo?.CanRead ?? false)
                {
                    Type elementType = DestinationPropertyInfo.Type;

                    // A member type without ConversionXmlTypeAttribute is a leaf. A type with it
                    // gets child converters for its own members.
                    if (elementType.GetCustomAttributes(typeof(ConversionXmlTypeAttribute), false)
                            .Cast<ConversionXmlTypeAttribute>().FirstOrDefault() is null)
                    {
                        IsValid = true;
                    }
                    else
                    {
                        ElementType = elementType;

                        // If this call adds nothing to the list, the member is still handled as a
                        // leaf later.
                        NativeStructures.AddConversionXmlElements(this._conversionXmlElements, ElementType);

                        IsValid = true;
                    }
                }
            }

            #endregion コンストラクタ

            #region プロパティ

            public bool IsValid
            {
                get;
                protected set;
            }

            protected string SourceElementName
            {
                get;
                set;
            }

            protected Type ElementType
            {
                get;
                set;
            }

            protected IMemberInfo DestinationPropertyInfo
            {
                get;
            }

            /// <summary>
            /// Builds a "Type.Member" label such as "S_PDA_LIB_PREFILTER.enable"; a null member
            /// info gives ".".
            /// </summary>
            protected string DestinationPropertyName
            {
                get { return this.DestinationPropertyInfo?.DeclaringType.Name + "." + this.DestinationPropertyInfo?.Name; }
            }

            #endregion プロパティ

            #region メソッド

            /// <summary>
            /// Reads from sourceContainer's child element named SourceElementName into the member
            /// on destinationObject. A missing element leaves the member unchanged.
            /// </summary>
            public virtual void ConvertTo(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    XElement sourceSubElement = sourceContainer.Element(this.SourceElementName);

                    if (sourceSubElement != null)
                    {
                        if (this._conversionXmlElements.Count == 0)
                        {
                            // Read-only members are skipped silently on read, even though
                            // ConvertFrom still writes them.
                            if (this.DestinationPropertyInfo.CanWrite)
                            {
                                // Parses the element text into the member's declared type.
                                object destinationValue = NativeStructures.XmlTextToValue(sourceSubElement.Value, this.DestinationPropertyInfo.Type);

                                this.DestinationPropertyInfo.SetValue(destinationObject, destinationValue);
                            }
                        }
                        else
                        {
                            // Nested case: the children write into the object the member currently
                            // holds, and nothing is assigned back to the member, so a null member
                            // value means the subtree is skipped.
                            object destinationValue = this.DestinationPropertyInfo.GetValue(destinationObject);

                            if (destinationValue != null)
                            {
                                foreach (ConversionXmlElement conversion in this._conversionXmlElements)
                                {
                                    conversion.ConvertTo(sourceSubElement, destinationValue);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes the member value as a child of sourceContainer. A null value produces no
            /// element at all, so reading that XML back leaves the member untouched.
            /// </summary>
            public virtual void ConvertFrom(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    object destinationValue = this.DestinationPropertyInfo.GetValue(destinationObject);

                    if (destinationValue != null)
                    {
                        if (this._conversionXmlElements.Count == 0)
                        {
                            sourceContainer.Add(
                                new XElement(this.SourceElementName, XmlTextFromValue(destinationValue)));
                        }
                        else
                        {
                            // The nested element is added only after its children are filled, so
                            // sibling order follows the child list.
                            XElement sourceSubElement = new XElement(this.SourceElementName);

                            foreach (ConversionXmlElement conversion in this._conversionXmlElements)
                            {
                                conversion.ConvertFrom(sourceSubElement, destinationValue);
                            }

                            sourceContainer.Add(sourceSubElement);
                        }
                    }
                }
            }

            #endregion メソッド
        }

        /// <summary>
        /// Converter for the top-level type. It works on the object itself rather than on one of
        /// its members, under an element named by ConversionXmlTypeAttribute.TypeName.
        /// </summary>
        private class ConversionXmlRootElement : ConversionXmlElement
        {
            #region フィールド

            /// <summary>
            /// Separate from the base class's private list of the same name; the root's children
            /// live only here.
            /// </summary>
            private List<ConversionXmlElement> _conversionXmlElements = new List<ConversionXmlElement>();

            #endregion フィールド

            #region コンストラクタ

            /// <summary>
            /// With a null member the base constructor leaves IsValid false; only a
            /// ConversionXmlTypeAttribute on destinationType makes the root valid.
            /// </summary>
            public ConversionXmlRootElement(Type destinationType) : base(null, null)
            {
                this.ElementType = destinationType;

                ConversionXmlTypeAttribute xmlTypeAttribute = destinationType
                    .GetCustomAttributes(typeof(ConversionXmlTypeAttribute), false)
                    .Cast<ConversionXmlTypeAttribute>()
                    .FirstOrDefault();

                if (xmlTypeAttribute != null)
                {
                    this.SourceElementName = xmlTypeAttribute.TypeName;

                    NativeStructures.AddConversionXmlElements(this._conversionXmlElements, this.ElementType);

                    this.IsValid = true;
                }
            }

            #endregion コンストラクタ

            #region メソッド

            public override void ConvertTo(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    // When the container is an XDocument this matches only the root element, so a
                    // root with a different name loads nothing.
                    XElement sourceSubElement = sourceContainer.Element(this.SourceElementName);

                    if (sourceSubElement != null)
                    {
                        // The children apply directly to destinationObject, with no member lookup
                        // for the root itself.
                        foreach (ConversionXmlElement conversion in this._conversionXmlElements)
                        {
                            conversion.ConvertTo(sourceSubElement, destinationObject);
                        }
                    }
                }
            }

            public override void ConvertFrom(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    // Built detached and added to the container last, so an XDocument gets exactly
                    // one root element.
                    XElement sourceSubElement = new XElement(this.SourceElementName);

                    foreach (ConversionXmlElement conversion in this._conversionXmlElements)
                    {
                        conversion.ConvertFrom(sourceSubElement, destinationObject);
                    }

                    sourceContainer.Add(sourceSubElement);
                }
            }

            #endregion メソッド
        }

        /// <summary>
        /// Converts one slot of an array member. The array is fetched from the owner and changed in
        /// place, never reassigned.
        /// </summary>
        private class ConversionXmlArrayElement : ConversionXmlElement
        {
            #region フィールド

            private int _elementIndex;

            #endregion フィールド

            #region コンストラクタ

            /// <summary>
            /// Example: elementName "Lmax{0}" with originNo 1 and elementIndex 2 gives the element
            /// name "Lmax3".
            /// </summary>
            public ConversionXmlArrayElement(
                string elementName,
                IMemberInfo destinationPropertyInfo,
                int originNo,
                int elementIndex)
                : base(string.Format(elementName, originNo + elementIndex), destinationPropertyInfo)
            {
                if (DestinationPropertyInfo?.CanRead ?? false)
                {
                    Type type = DestinationPropertyInfo.Type;

                    if (type.IsArray)
                    {
                        // ElementType is the array's item type, used to parse the slot's text.
                        ElementType = type.GetElementType();
                        this._elementIndex = elementIndex;

                        IsValid = true;
                    }
                }
            }

            #endregion コンストラクタ

            #region メソッド

            public override void ConvertTo(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    // Slots at or beyond the array's current length are skipped, so a short or
                    // null array never grows from XML.
                    if (this.DestinationPropertyInfo.GetValue(destinationObject) is Array destinationArray
                        && this._elementIndex < destinationArray.Length)
                    {
                        XElement sourceElement = sourceContainer.Element(this.SourceElementName);

                        if (sourceElement != null)
                        {
                            object destinationValue = NativeStructures.XmlTextToValue(sourceElement.Value, this.ElementType);

                            destinationArray.SetValue(destinationValue, this._elementIndex);
                        }
                    }
                }
            }

            /// <summary>
            /// Writes a slot only when it exists and is not null; the array is read, not changed.
            /// </summary>
            public override void ConvertFrom(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    if (this.DestinationPropertyInfo.GetValue(destinationObject) is Array sourceArray
                        && this._elementIndex < sourceArray.Length)
                    {
                        object sourceValue = sourceArray.GetValue(this._elementIndex);

                        if (sourceValue != null)
                        {
                            sourceContainer.Add(
                                new XElement(this.SourceElementName, XmlTextFromValue(sourceValue)));
                        }
                    }
                }
            }

            #endregion メソッド
        }

        /// <summary>
        /// Converts an IList&lt;T&gt; member to numbered sibling elements. Every item is built by
        /// the child converters for T.
        /// </summary>
        private class ConversionXmlList : ConversionXmlElement
        {
            #region フィールド

            private List<ConversionXmlElement> _conversionXmlElements = new List<ConversionXmlElement>();

            /// <summary>
            /// Name of the element that holds the item count; it is written before the items and
            /// read to bound them.
            /// </summary>
            private string _elementCountElementName;

            private string _noAttributeName;

            private int _originNo;

            #endregion フィールド

            #region コンストラクタ

            public ConversionXmlList(
                string elementName,
                IMemberInfo destinationPropertyInfo,
                string noAttributeName,
                int originNo,
                string elementCountElementName)
                : base(elementName, destinationPropertyInfo)
            {
                this._elementCountElementName = elementCountElementName;

                if (DestinationPropertyInfo?.CanRead ?? false)
                {
                    Type type = DestinationPropertyInfo.Type;

                    // Checking for exactly one generic argument first keeps
                    // GetGenericTypeDefinition from being called on a non-generic type, where it
                    // would throw.
                    Type[] typeArguments = type.GetGenericArguments();

                    // Matches only a member declared as IList<T> itself. A member declared as
                    // List<T> has List<> as its definition and does not enter this branch.
                    if (typeArguments.Length == 1 && type.GetGenericTypeDefinition() == typeof(IList<>))
                    {
                        ElementType = typeArguments[0];

                        NativeStructures.AddConversionXmlElements(this._conversionXmlElements, ElementType);

                        this._noAttributeName = noAttributeName;
                        this._originNo = originNo;
                        IsValid = true;
                    }
                }
            }

            #endregion コンストラクタ

            #region メソッド

            /// <summary>
            /// Loads into the list object the member already holds, overwriting or appending by
            /// item number. It never clears existing items.
            /// </summary>
            public override void ConvertTo(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    // The runtime list must also implement the non-generic IList; otherwise
                    // nothing is loaded.
                    if (this.DestinationPropertyInfo.GetValue(destinationObject) is IList destinationList)
                    {
                        // The explicit int? conversion of a missing element gives null, so the
                        // count defaults to 0 and every item is then rejected. Non-integer text
                        // throws FormatException.
                        int elementCount = (int?)sourceContainer.Element(this._elementCountElementName) ?? 0;

                        foreach (XElement sourceSubElement in sourceContainer.Elements(this.SourceElementName))
                        {
                            // Items without the numbering attribute are ignored.
                            int? elementNo = (int?)sourceSubElement.Attribute(this._noAttributeName);

                            if (elementNo.HasValue)
                            {
                                // Example: originNo 1 and No="3" give index 2, which is kept only
                                // when the count element says at least 3.
                                int elementIndex = elementNo.Value - this._originNo;

                                if (elementIndex < elementCount)
                                {
                                    // nonPublic: true allows item types whose parameterless
                                    // constructor is not public.
                                    object destinationValue =
                                        Activator.CreateInstance(this.ElementType, nonPublic: true);

                                    foreach (ConversionXmlElement conversion in this._conversionXmlElements)
                                    {
                                        conversion.ConvertTo(sourceSubElement, destinationValue);
                                    }

                                    // A repeated number replaces the earlier item at that index.
                                    ConversionXmlList.AddListElement(destinationList, elementIndex, destinationValue);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes the count element first, then one element per item numbered from originNo, in
            /// list order.
            /// </summary>
            public override void ConvertFrom(XContainer sourceContainer, object destinationObject)
            {
                if (this.IsValid)
                {
                    if (this.DestinationPropertyInfo.GetValue(destinationObject) is IList sourceList)
                    {
                        int elementCount = sourceList.Count;

                        sourceContainer.Add(new XElement(this._elementCountElementName, elementCount));

                        for (int elementIndex = 0; elementIndex < elementCount; elementIndex++)
                        {
                            // Example: originNo 1 gives the items No="1", No="2" and so on.
                            XElement sourceSubElement =
                                new XElement(this.SourceElementName, new XAttribute(this._noAttributeName, this._originNo + elementIndex));

                            object sourceValue = sourceList[elementIndex];

                            foreach (ConversionXmlElement conversion in this._conversionXmlElements)
                            {
                                conversion.ConvertFrom(sourceSubElement, sourceValue);
                            }

                            sourceContainer.Add(sourceSubElement);
                        }
                    }
                }
            }

            /// <summary>
            /// Places elementValue at elementIndex, padding any gap with new instances of the
            /// value's runtime type so that the index exists.
            /// </summary>
            private static void AddListElement(IList list, int elementIndex, object elementValue)
            {
                if (elementIndex < list.Count)
                {
                    list[elementIndex] = elementValue;
                }
                else
                {
                    // Example: with Count 1 and index 3, two padding items fill indexes 1 and 2
                    // before the value is appended at 3.
                    int emptyElementCount = elementIndex - list.Count;

                    while (emptyElementCount-- > 0)
                    {
                        list.Add(Activator.CreateInstance(elementValue.GetType(), nonPublic: true));
                    }

                    list.Add(elementValue);
                }
            }

            #endregion メソッド
        }

        /// <summary>
        /// Entry point for XML. The converter tree for DT is built once in the constructor and
        /// reused for every call.
        /// </summary>
        public class XmlConverter<DT>
        {
            #region フィールド

            private ConversionXmlElement _conversionXmlRootElement;

            #endregion フィールド

            #region コンストラクタ

            public XmlConverter()
            {
                // If DT lacks ConversionXmlTypeAttribute the root is invalid, and both methods
                // below then leave the data unconverted.
                this._conversionXmlRootElement = new ConversionXmlRootElement(typeof(DT));
            }

            #endregion コンストラクタ

            #region メソッド

            /// <summary>
            /// Returns the object it filled. For a value-type DT that is a boxed copy, so callers
            /// must take the return value.
            /// </summary>
            public object DeserializeTo(XmlReader xmlReader, object destinationObject = null)
            {
                // nonPublic: true lets DT have a non-public parameterless constructor.
                destinationObject = destinationObject ?? Activator.CreateInstance(typeof(DT), true);

                XDocument xmlDocument = XDocument.Load(xmlReader);

                this._conversionXmlRootElement.ConvertTo(xmlDocument, destinationObject);

                return destinationObject;
            }

            /// <summary>
            /// Despite its name, destinationObject is the data being written out; the whole
            /// document is built in memory before it is saved.
            /// </summary>
            public void SerializeFrom(XmlWriter xmlWriter, object destinationObject)
            {
                XDocument xmlDocument = new XDocument();

                this._conversionXmlRootElement.ConvertFrom(xmlDocument, destinationObject);

                xmlDocument.Save(xmlWriter);
            }

            #endregion メソッド
        }

        /// <summary>
        /// Holds a type and header with a pair of delegates that parse text into that type and
        /// format a value back to text.
        /// </summary>
        private class XmlTextConversion
        {
            #region フィールド

            private Func<string, object> _convertToDelegate;
            private Func<object, string> _convertFromDelegate;
            #endregion フィールド

            #region コンストラクタ

            public XmlTextConversion(Type type, string header, Func<string, object> convertToDelegate, Func<object, string> convertFromDelegate)
            {
                this.Type = type;
                this.Header = header;
                this._convertToDelegate = convertToDelegate;
                this._convertFromDelegate = convertFromDelegate;
            }

            #endregion コンストラクタ

            #region プロパティ

            public Type Type
            {
                get;
            }

            public string Header
            {
                get;
            }

            #endregion プロパティ

            #region メソッド

            /// <summary>
            /// Simply forwards to the stored parse delegate; any exception it raises reaches the
            /// caller.
            /// </summary>
            public object ConvertTo(string textValue)
            {
                return this._convertToDelegate.Invoke(textValue);
            }

            public string ConvertFrom(object objectValue)
            {
                return this._convertFromDelegate.Invoke(objectValue);
            }

            #endregion メソッド
        }

        private interface IAllocatable
        {
            void Free();
        }

        /// <summary>
        /// Nested inside NativeStructures, this interface hides System.IConvertible for code in
        /// this class, which is why the structs above implement only these two members.
        /// </summary>
        private interface IConvertible
        {
            /// <summary>
            /// Returns a new managed object built from the native layout.
            /// </summary>
            object ConvertTo();

            /// <summary>
            /// Converts from the native layout into destinationObject and returns the result.
            /// </summary>
            object ConvertFrom(object destinationObject);
        }

        /// <summary>
        /// Uniform view over a field or a property, so that the XML converters can read, write and
        /// type-check either kind.
        /// </summary>
        public interface IMemberInfo
        {
            #region プロパティ

            string Name { get; }

            Type Type { get; }

            Type DeclaringType { get; }

            bool CanRead { get; }

            bool CanWrite { get; }

            #endregion プロパティ

            #region メソッド

            /// <summary>
            /// Typed attribute lookup on the wrapped member.
            /// </summary>
            IEnumerable<T> GetCustomAttributes<T>();

            object GetValue(object targetInstance);

            void SetValue(object targetInstance, object objectValue);

            #endregion メソッド
        }

        /// <summary>
        /// The default value of this enum is 0 (LC), not None, because None is -1.
        /// </summary>
        public enum SolutionType
        {
            None = -1,
            LC = 0,
            LCMS = 1,
            GC = 2,
            GCMS = 3,
            LCGC = 4
        }

        #endregion HighLevelIO
    }
}
