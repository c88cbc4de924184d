/*
 * Turns a plate-information XML document into four lists of typed records: directions, plates,
 * stages and teachings. The constructor first makes sure the root carries a version attribute. It
 * then calls DeserializeListFromDocument once per record type. Each call picks the direct child
 * elements whose name equals the record class name and runs them one by one through an
 * XmlSerializer. Direction elements are searched inside an Ordering child when the root has one,
 * and the rest directly under the root. Records refer to one another by GUID strings, which
 * TeachingInfoObject resolves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    public class PlateInfoData
    {
        public enum UnusedElements
        {
            Enumerations,
            Defaults,
            Rack
        }

        [XmlType("Direction")]
        public class Direction
        {
            public enum PrimaryAxis
            {
                Horizontal,
                Vertical
            }
            public string ID = "";
            public int Start;
            public int Horizontal;
            public int Vertical;
            /// <summary>
            /// TeachingInfoObject compares this with PrimaryAxis cast to int: 0 lays the stage
            /// counts out directly as columns, and any other value takes the transposing path.
            /// </summary>
            public int Primary;
        }

        [XmlType("Plate")]
        public class Plate
        {
            public string Description = "";
            public string ID = "";
            /// <summary>
            /// GUID of the Direction record whose Start, Horizontal and Vertical values are copied
            /// into the plate layout.
            /// </summary>
            public string Ordering = "";
            public int Rows;
            public int RowAnnotation;
            public int Columns;
            public int ColumnAnnotation;
            public int VesselLabel;
            public int SourceVolume;
            public int RackHeight;
            public int Usage;
            public int VesselOffsetType;
        }

        [XmlType("Stage")]
        public class Stage
        {
            public string Description = "";
            public string ID = "";
            public string Ordering = "";

            [XmlType("PlateCount")]
            public class PlateCount
            {
                [XmlAttribute("order")]
                public int Order;
                [XmlText]
                public int Count;
            }

            /// <summary>
            /// Read from a Plate wrapper element holding one Count element per entry, each with an
            /// order attribute and the count as text; list order follows the file, not the order
            /// attribute.
            /// </summary>
            [XmlArray("Plate")]
            [XmlArrayItem("Count")]
            public List<PlateCount> PlateCounts = new List<PlateCount>();
        }

        [XmlType("Teaching")]
        public class Teaching
        {
            public string Description = "";
            public string ID = "";

            [XmlType("Stage")]
            public class StageItem
            {
                public string ID = "";

                /// <summary>
                /// No wrapper element is used, so each Plate child of the Stage element becomes one
                /// entry; its list position is the tray offset within this teaching.
                /// </summary>
                [XmlElement("Plate")]
                public List<PlateItem> Plates = new List<PlateItem>();
            }

            [XmlType("Plate")]
            public class PlateItem
            {
                public const int POSITION_COUNT = 3;

                public string ID = "";
                public int PlatePos;

                [XmlElement("Position")]
                public List<Position> Positions = new List<Position>();
            }

            [XmlType("Position")]
            public class Position
            {
                [XmlAttribute("order")]
                public int Order;
                /// <summary>
                /// Nullable so that a coordinate element missing from the XML stays null instead of
                /// reading as 0.
                /// </summary>
                public int? X;
                public int? Y;
                public int? Z;
            }

            /// <summary>
            /// Keeps its initializer when the Stage element is absent, so callers can read
            /// Stage.Plates without a null check; the plate count is then 0.
            /// </summary>
            public StageItem Stage = new StageItem();
        }

        private const string ATTRIBUTE_VERSION = "version";
        private const string ELEMENT_ORDERING = "Ordering";
        private const string DEFAULT_VERSIONSTRING = "1.0";

        private XDocument _document;
        private List<Direction> _directions = new List<Direction>();
        private List<Plate> _plates = new List<Plate>();
        private List<Stage> _stages = new List<Stage>();
        private List<Teaching> _teachings = new List<Teaching>();
        private string _versionString;

        public PlateInfoData(XDocument document)
        {
            _document = document;
            _versionString = (string)_document.Root.Attribute(ATTRIBUTE_VERSION);
            if (_versionString == null)
            {
                _versionString = DEFAULT_VERSIONSTRING;
                // Writes the default back into the caller's XDocument, so the passed document is
                // changed as a side effect.
                _document.Root.SetAttributeValue(ATTRIBUTE_VERSION, DEFAULT_VERSIONSTRING);
            }
           
            _directions = DeserializeListFromDocument<Direction>(ELEMENT_ORDERING);
            _plates = DeserializeListFromDocument<Plate>();
            _stages = DeserializeListFromDocument<Stage>();
            _teachings = DeserializeListFromDocument<Teaching>();
        }

        
        public List<Direction> Directions { get { return _directions; } }
        public List<Plate> Plates { get { return _plates; } }
        public List<Stage> Stages { get { return _stages; } }
        public List<Teaching> Teachings { get { return _teachings; } }

        public static PlateInfoData Parse(string xmlString)
        {
            return new PlateInfoData(XDocument.Parse(xmlString));
        }

        private List<T> DeserializeListFromDocument<T>(string containerName = null) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));

            var container = _document.Root;
            if (containerName != null)
            {
                // A missing named container silently falls back to the root rather than returning
                // an empty list.
                var namedContainer = container.Element(containerName);
                if (namedContainer != null)
                {
                    container = namedContainer;
                }
            }

            // Only direct children are matched, by CLR class name such as Direction, Plate, Stage
            // or Teaching; ToList runs the deserialization at once, so a serializer error on any
            // element propagates out of the constructor.
            return container.Elements(typeof(T).Name).Select(element =>
            {
                T instance = null;
                using (var reader = element.CreateReader())
                {
                    instance = (T)serializer.Deserialize(reader);
                }
                return instance;
            }).ToList();
        }
    }
}
