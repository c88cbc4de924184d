/*
 * Describes an XML document with a CalDatInfo root element that holds one SampleInfo element,
 * whose children are strings: a vial number and two parallel sets of instrument, analysis and
 * calibration-curve parameter IDs, one set with the szOrg prefix and one without. XmlSerializer
 * maps each public read/write property to a child element of the same name. The root is written
 * with an empty namespace. The classes hold no logic: values are stored and returned exactly as
 * set or deserialized.
 */
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// CalDatInfoクラス
    /// 
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CalDatInfo
    {
        /// <summary>
        /// Null until it is assigned or deserialized, and XmlSerializer leaves out the SampleInfo
        /// element when writing a null value.
        /// </summary>
        private CalDatInfoSampleInfo sampleInfoField;

        public CalDatInfoSampleInfo SampleInfo
        {
            get
            {
                return this.sampleInfoField;
            }
            set
            {
                this.sampleInfoField = value;
            }
        }
    }

    /// <summary>
    /// CalDatInfoSampleInfoクラス
    /// 
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CalDatInfoSampleInfo
    {

        /// <summary>
        /// Every value in this class stays a string; nothing here parses vial numbers or IDs into
        /// numbers, so empty or non-numeric text survives a round trip unchanged.
        /// </summary>
        private string szVialNumField;
        public string szVialNum
        {
            get
            {
                return this.szVialNumField;
            }
            set
            {
                this.szVialNumField = value;
            }
        }

        /// <summary>
        /// The szOrg properties sit alongside the same-named IDs without the prefix; the two sets
        /// are stored independently and nothing here keeps them in step.
        /// </summary>
        private string szOrgInstumentParamIDField;
        public string szOrgInstumentParamID
        {
            get
            {
                return this.szOrgInstumentParamIDField;
            }
            set
            {
                this.szOrgInstumentParamIDField = value;
            }
        }

        private string szOrgAnalysisParamIDField;
        public string szOrgAnalysisParamID
        {
            get
            {
                return this.szOrgAnalysisParamIDField;
            }
            set
            {
                this.szOrgAnalysisParamIDField = value;
            }
        }

        private string szOrgCalCurveParamIDField;
        public string szOrgCalCurveParamID
        {
            get
            {
                return this.szOrgCalCurveParamIDField;
            }
            set
            {
                this.szOrgCalCurveParamIDField = value;
            }
        }

        private string szInstumentParamIDField;
        public string szInstumentParamID
        {
            get
            {
                return this.szInstumentParamIDField;
            }
            set
            {
                this.szInstumentParamIDField = value;
            }
        }

        private string szAnalysisParamIDField;
        public string szAnalysisParamID
        {
            get
            {
                return this.szAnalysisParamIDField;
            }
            set
            {
                this.szAnalysisParamIDField = value;
            }
        }

        private string szCalCurveParamIDField;
        public string szCalCurveParamID
        {
            get
            {
                return this.szCalCurveParamIDField;
            }
            set
            {
                this.szCalCurveParamIDField = value;
            }
        }
    }

}
