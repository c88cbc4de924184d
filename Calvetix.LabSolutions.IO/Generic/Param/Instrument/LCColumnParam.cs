/*
 * Holds LC column settings parsed from an XML node and exposes the name, ID, diameter and length
 * as typed properties. SetParamData must run first. It stores each child node's value under a key
 * made from the stream type and the child's ID attribute text. Each getter then looks up a key
 * built from CONFIGSTREAM and one fixed ID, so it finds a value only where the stored key matches
 * that pair. A getter returns null when its key is absent.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Column Parameter Information
    /// </summary>
    public class LCColumnParam : LSSParamData
    {
        #region Liquid Phase Chromatography (LC) 
        private const string COLUMNNAME = "ColN";
        #endregion
        #region LC
        private const string COLUMNID = "ColID";
        #endregion
        #region Liquid Phase Chromatography (LC) 
        private const string COLDIAM = "ColDiam";
        private const string COLLEN = "ColLen";
        #endregion

        /// <summary>
        /// Filled only by SetParamData. Each key pairs the stream type passed in with the ID
        /// attribute text of one child node.
        /// </summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> ParamDictionary;

        #region Liquid Phase Chromatography (LC) 
        /// <summary>
        /// Column Name
        /// </summary>
        public string ColumnName
        {
            get
            {
                var value = default(string);

                LSSParameterValue myValue;
                // An absent key leaves value at its default, so callers get null rather than an
                // empty string.
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, COLUMNNAME), out myValue) == true)
                {
                    value = myValue.paramValue.ToString();
                }

                return value;
            }
        }
        #endregion

        #region LC
        /// <summary>
        /// Column ID
        /// </summary>
        public string ColumnID
        {
            get
            {
                var value = default(string);

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, COLUMNID), out myValue) == true)
                {
                    value = myValue.paramValue.ToString();
                }

                return value;
            }
        }
        #endregion

        #region Liquid Phase Chromatography (LC) 
        /// <summary>
        /// Column Diameter[mm]
        /// </summary>
        public float? ColumnDiameter
        {
            get
            {
                float? value = default(float?);

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, COLDIAM), out myValue) == true)
                {
                    // Convert.ToSingle turns the stored value into a float. A value it cannot
                    // convert, such as non-numeric text, throws here instead of giving null.
                    value = Convert.ToSingle(myValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Column Length[mm]
        /// </summary>
        public float? ColumnLength
        {
            get
            {
                float? value = default(float?);

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, COLLEN), out myValue) == true)
                {
                    // Same conversion rule as ColumnDiameter: absent gives null, unconvertible
                    // throws.
                    value = Convert.ToSingle(myValue.paramValue);
                }

                return value;
            }
        }
        #endregion

        #region private function
        /// <summary>
        /// Constructor
        /// </summary>
        internal LCColumnParam()
        {
            this.ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
        }

        /// <summary>
        /// Set column parameter
        /// </summary>
        internal void SetParamData(XmlNode node, string streamType)
        {
            // Each child becomes one entry. A child without an ID attribute throws
            // NullReferenceException. A key equal to one already stored makes Dictionary.Add throw
            // ArgumentException, so passing the same node twice fails.
            foreach (XmlNode child in node.ChildNodes)
            {
                this.ParamDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText), this.GetParamValue(child));
            }
        }
        #endregion
    }
}
