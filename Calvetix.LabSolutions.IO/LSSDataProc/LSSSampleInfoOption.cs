/*
 * Holds a fixed-layout block of twenty text fields and a reserved byte area, and moves it to and
 * from a binary stream. StreamInfoToSampleInfoOption reads ten titles, then ten values, then the
 * reserved bytes, taking each text field from a 51-byte slot. SampleInfoOptionToStreamInfo writes
 * them back in that same order, so the two methods must change together for stored data to stay
 * readable. Text is converted to and from bytes by the BytesToString and StringToBytes extension
 * calls. Equals compares every public property by reflection, with the byte array compared element
 * by element, and GetHashCode mixes every field and property value into one number.
 */
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Calvetix.LabSolutions.IO.Generic;
    using System.Linq;

    [Serializable]
    public class LSSSampleInfoOption
    {
        /// <summary>
        /// Width in bytes of every text slot in the stream layout; the twenty slots take 20 × 51 =
        /// 1020 bytes before the reserved area.
        /// </summary>
        private const ushort OPTION_STRINGLENGTH = 51;
        /// <summary>
        /// Size of the trailing reserved area, used both for the initial array and for the read; a
        /// full record is 1020 + 64 = 1084 bytes.
        /// </summary>
        private const ushort RESERVED_SIZE = 64;

        /// <summary>
        /// The titles and values are plain pass-throughs to their fields. Setters accept any string
        /// with no length check, and the 51-byte width is applied only when the value is handed to
        /// StringToBytes during a write.
        /// </summary>
        public string OptionTitle1
        {
            get { return _optionTitle1; }
            set { _optionTitle1 = value; }
        }

        public string OptionTitle2
        {
            get { return _optionTitle2; }
            set { _optionTitle2 = value; }
        }

        public string OptionTitle3
        {
            get { return _optionTitle3; }
            set { _optionTitle3 = value; }
        }

        public string OptionTitle4
        {
            get { return _optionTitle4; }
            set { _optionTitle4 = value; }
        }

        public string OptionTitle5
        {
            get { return _optionTitle5; }
            set { _optionTitle5 = value; }
        }

        public string OptionTitle6
        {
            get { return _optionTitle6; }
            set { _optionTitle6 = value; }
        }

        public string OptionTitle7
        {
            get { return _optionTitle7; }
            set { _optionTitle7 = value; }
        }

        public string OptionTitle8
        {
            get { return _optionTitle8; }
            set { _optionTitle8 = value; }
        }

        public string OptionTitle9
        {
            get { return _optionTitle9; }
            set { _optionTitle9 = value; }
        }

        public string OptionTitle10
        {
            get { return _optionTitle10; }
            set { _optionTitle10 = value; }
        }

        public string Option1
        {
            get { return _option1; }
            set { _option1 = value; }
        }

        public string Option2
        {
            get { return _option2; }
            set { _option2 = value; }
        }

        public string Option3
        {
            get { return _option3; }
            set { _option3 = value; }
        }

        public string Option4
        {
            get { return _option4; }
            set { _option4 = value; }
        }

        public string Option5
        {
            get { return _option5; }
            set { _option5 = value; }
        }

        public string Option6
        {
            get { return _option6; }
            set { _option6 = value; }
        }

        public string Option7
        {
            get { return _option7; }
            set { _option7 = value; }
        }

        public string Option8
        {
            get { return _option8; }
            set { _option8 = value; }
        }

        public string Option9
        {
            get { return _option9; }
            set { _option9 = value; }
        }

        public string Option10
        {
            get { return _option10; }
            set { _option10 = value; }
        }

        /// <summary>
        /// The setter stores the given array itself, so later changes the caller makes to that
        /// array show up here. The writer emits whatever length the array has, so any length other
        /// than 64 changes the record size.
        /// </summary>
        public byte[] Reserve
        {
            get { return _reserve; }
            set { _reserve = value; }
        }

        /// <summary>
        /// All text fields start empty rather than null, so a freshly constructed instance holds no
        /// null text.
        /// </summary>
        private string _optionTitle1 = "";
        private string _optionTitle2 = "";
        private string _optionTitle3 = "";
        private string _optionTitle4 = "";
        private string _optionTitle5 = "";
        private string _optionTitle6 = "";
        private string _optionTitle7 = "";
        private string _optionTitle8 = "";
        private string _optionTitle9 = "";
        private string _optionTitle10 = "";

        private string _option1 = "";
        private string _option2 = "";
        private string _option3 = "";
        private string _option4 = "";
        private string _option5 = "";
        private string _option6 = "";
        private string _option7 = "";
        private string _option8 = "";
        private string _option9 = "";
        private string _option10 = "";

        /// <summary>
        /// Starts as a 64-byte array, matching the width the reader consumes.
        /// </summary>
        private byte[] _reserve = new byte[RESERVED_SIZE];

        public LSSSampleInfoOption()
        {
        }

        /// <summary>
        /// Makes a shallow copy. The strings are immutable, so sharing them has no visible effect.
        /// The clone and the original share one _reserve array until either is read from a stream
        /// or given a new array through Reserve, since both of those replace the field.
        /// </summary>
        internal LSSSampleInfoOption Clone()
        {
            return (LSSSampleInfoOption)this.MemberwiseClone();
        }

        /// <summary>
        /// Reads one record in the slot order SampleInfoOptionToStreamInfo writes: ten titles, ten
        /// values, then the reserved bytes. Each text slot consumes 51 bytes whatever the length of
        /// the text inside it. BinaryReader.ReadBytes returns a shorter array when the stream ends
        /// early, so a truncated record can leave _reserve shorter than 64 bytes.
        /// </summary>
        internal void StreamInfoToSampleInfoOption(BinaryReader reader)
        {
            _optionTitle1 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle2 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle3 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle4 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle5 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle6 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle7 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle8 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle9 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _optionTitle10 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option1 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option2 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option3 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option4 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option5 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option6 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option7 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option8 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option9 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _option10 = reader.ReadBytes(OPTION_STRINGLENGTH).BytesToString();
            _reserve = reader.ReadBytes(RESERVED_SIZE);
        }

        /// <summary>
        /// Writes the record in the order the reader expects. The offsets match the reader only if
        /// each StringToBytes call yields exactly 51 bytes. In that case the tenth value starts at
        /// offset 19 × 51 = 969, and the reserved area starts at 1020.
        /// </summary>
        internal void SampleInfoOptionToStreamInfo(BinaryWriter writer)
        {
            writer.Write(_optionTitle1.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle2.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle3.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle4.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle5.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle6.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle7.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle8.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle9.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_optionTitle10.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option1.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option2.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option3.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option4.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option5.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option6.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option7.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option8.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option9.StringToBytes(OPTION_STRINGLENGTH));
            writer.Write(_option10.StringToBytes(OPTION_STRINGLENGTH));
            // Written at its current length with no padding, unlike the text slots.
            writer.Write(_reserve);
        }

        /// <summary>
        /// Instances are equal only when obj is this class and every public property matches; a
        /// null obj fails the type test and gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = this;
            if (obj is LSSSampleInfoOption)
            {
                var test = obj as LSSSampleInfoOption;

                //プロパティを回す
                foreach (var prop in test.GetType().GetProperties())
                {
                    // The property list comes from obj's runtime type, and each value is then
                    // looked up by the same name on this instance, so both sides are compared
                    // through the same properties.
                    var val1 = prop.GetValue(test);
                    var val2 = item.GetType().GetProperty(prop.Name).GetValue(this);
                    var type = prop.PropertyType.Name;

                    // The type is matched by its name. Reserve is the only byte-array property
                    // here, and it is compared element by element because Equals on an array
                    // compares references.
                    if (type == "Byte[]")
                    {
                        if (((byte[])val1).SequenceEqual((byte[])val2) == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // The remaining properties are strings, whose Equals compares characters
                        // ordinally and case-sensitively. The first mismatch ends the loop with
                        // false.
                        if (!val1.Equals(val2))
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                return false;
            }

            // Reached only when the loop found no difference.
            return true;
        }

        /// <summary>
        /// Starts from a fixed seed and, for each value, multiplies the running total by a fixed
        /// factor and adds that value's hash. This makes the result depend on the order of the
        /// values as well as their content. EqualityComparer.Default maps a null string to 0 rather
        /// than throwing.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 971442989;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle1);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle2);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle3);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle4);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle5);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle6);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle7);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle8);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle9);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_optionTitle10);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option1);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option2);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option3);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option4);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option5);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option6);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option7);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option8);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option9);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_option10);
            hashCode = hashCode * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(_reserve);
            // The properties return the same fields, so this second pass feeds each value in a
            // second time. The total is still determined by the same twenty-one values.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle1);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle2);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle3);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle4);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle5);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle6);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle7);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle8);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle9);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OptionTitle10);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option1);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option2);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option3);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option4);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option5);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option6);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option7);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option8);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option9);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Option10);
            hashCode = hashCode * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(Reserve);
            return hashCode;
        }
    }
}
