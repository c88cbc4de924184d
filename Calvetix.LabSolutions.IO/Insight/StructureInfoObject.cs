using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// Holds the Structure Information data for this Insight Object.
        /// </summary>
        public partial class StructureInfoObject : InsightObjectComponent
        {
            /// <summary>
            /// The hit no tag.
            /// </summary>
            private const string HitNoTag = "hit_no";
            /// <summary>
            /// The library name tag tag.
            /// </summary>
            private const string LibNameTag = "lib_name";
            /// <summary>
            /// The libs aroma information list tag.
            /// </summary>
            private const string AromaInfoListTag = "aroma_info_list";
            /// <summary>
            /// The libs arrow information list tag.
            /// </summary>
            private const string ArrInfoListTag = "arr_info_list";
            /// <summary>
            /// The libs bond information list tag.
            /// </summary>
            private const string BondInfoListTag = "bond_info_list";
            /// <summary>
            /// the libs hetero information list tag.
            /// </summary>
            private const string HeteroInfoListTag = "hetero_info_list";
            /// <summary>
            /// static const value for Default Hit numbe.
            /// </summary>
            private const int DefaultHitNo = 0;
            /// <summary>
            /// static const value for Default library type.
            /// </summary>
            private const LibSearchHitObject.LibraryFileType DefaultLibType = LibSearchHitObject.LibraryFileType.NoLibraryFile;
            /// <summary>
            /// Set after Initialize in the constructor, and every info object created here is
            /// handed this same parent so that it writes through the parent's ProjectWriter.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            #region Constructors

            internal StructureInfoObject(InsightObject insightObj)
            {
                Initialize();

                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// Chains to the base constructor first so the four lists exist before the identifying
            /// fields are overwritten.
            /// </summary>
            internal StructureInfoObject(InsightObject insightObj, string libName, LibSearchHitObject.LibraryFileType libType, int hitNo) : this(insightObj)
            {
                HitNo = hitNo;
                LibName = libName;
                LibType = libType;
            }
            #endregion Constructors

            /// <summary>
            /// Initializes the data members to their default value.
            /// </summary>
            private void Initialize()
            {
                HitNo = DefaultHitNo;
                LibName = string.Empty;
                LibType = DefaultLibType;

                AromaInfoList = new List<AromaInfoObject>();
                ArrInfoList = new List<ArrInfoObject>();
                BondInfoList = new List<BondInfoObject>();
                HeteroInfoList = new List<HeteroInfoObject>();
            }

            /// <summary>
            /// Gets the Hit no.
            /// </summary>
            public int HitNo { get; private set; }

            /// <summary>
            /// Gets the library name.
            /// </summary>
            public string LibName { get; private set; }

            /// <summary>
            /// Gets the library type.
            /// </summary>
            public LibSearchHitObject.LibraryFileType LibType { get; private set; }

            /// <summary>
            /// Gets the AromaInformation.
            /// </summary>
            public List<AromaInfoObject> AromaInfoList { get; private set; }

            /// <summary>
            /// Gets the ArrInformation.
            /// </summary>
            public List<ArrInfoObject> ArrInfoList { get; private set; }

            /// <summary>
            /// Gets the BondInformation.
            /// </summary>
            public List<BondInfoObject> BondInfoList { get; private set; }

            /// <summary>
            /// Gets the HeetroInformation.
            /// </summary>
            public List<HeteroInfoObject> HeteroInfoList { get; private set; }

            /// <summary>
            /// This method extracts the DAMLProject structure information from an XML node object and 
            /// replaces the current data with the extracted information.
            /// </summary>
            /// <param name="node">XML node containing to the DAMLProject structure information element</param>
            /// <exception cref="FormatException">
            /// <para>Thrown when the loading of any individual element fails.</para>
            /// </exception>
            internal void LoadDataFromNode(XmlNode node)
            {
                // Clears the previous hit number, library and all four lists, so a failed load
                // leaves defaults or partial data rather than stale data.
                Initialize();

                // Hit number, library name and library type are required; any missing or
                // unparsable one aborts the load with a FormatException before any list is read.
                if(LoadHitNo(node) == false)
                {
                    throw new FormatException("StructureInfoObject:LoadDataFromNode() LoadHitNo failed.");
                }
                if(LoadLibName(node) == false)
                {
                    throw new FormatException("StructureInfoObject:LoadDataFromNode() LoadLibName failed.");
                }
                if(LoadLibType(node) == false)
                {
                    throw new FormatException("StructureInfoObject:LoadDataFromNode() LoadLibType failed.");
                }

                // Each list element is optional; a missing list simply stays empty, and a present
                // but empty list gives an empty list as well.
                XmlNode listNode = node.SelectSingleNode(AromaInfoListTag);
                if(listNode != null)
                {
                    XmlNodeList infoNodeList = listNode.SelectNodes("aroma_info");
                    foreach(XmlNode infoNode in infoNodeList)
                    {
                        if(infoNode != null)
                        {
                            AromaInfoObject infoObj = new AromaInfoObject(_parentInsightObj);
                            // OnLoadData(false) resets the new item without creating audit data
                            // before it is filled from its node.
                            infoObj.OnLoadData(false);
                            infoObj.LoadDataFromNode(infoNode);

                            AromaInfoList.Add(infoObj);
                        }
                    }
                }
                listNode = node.SelectSingleNode(ArrInfoListTag);
                if(listNode != null)
                {
                    XmlNodeList infoNodeList = listNode.SelectNodes("arr_info");
                    foreach(XmlNode infoNode in infoNodeList)
                    {
                        if(infoNode != null)
                        {
                            ArrInfoObject infoObj = new ArrInfoObject(_parentInsightObj);
                            infoObj.OnLoadData(false);
                            infoObj.LoadDataFromNode(infoNode);

                            ArrInfoList.Add(infoObj);
                        }
                    }
                }
                listNode = node.SelectSingleNode(BondInfoListTag);
                if(listNode != null)
                {
                    XmlNodeList infoNodeList = listNode.SelectNodes("bond_info");
                    foreach(XmlNode infoNode in infoNodeList)
                    {
                        if(infoNode != null)
                        {
                            BondInfoObject infoObj = new BondInfoObject(_parentInsightObj);
                            infoObj.OnLoadData(false);
                            infoObj.LoadDataFromNode(infoNode);

                            BondInfoList.Add(infoObj);
                        }
                    }
                }
                listNode = node.SelectSingleNode(HeteroInfoListTag);
                if(listNode != null)
                {
                    XmlNodeList infoNodeList = listNode.SelectNodes("hetero_info");
                    foreach(XmlNode infoNode in infoNodeList)
                    {
                        if(infoNode != null)
                        {
                            HeteroInfoObject infoObj = new HeteroInfoObject(_parentInsightObj);
                            infoObj.OnLoadData(false);
                            infoObj.LoadDataFromNode(infoNode);

                            HeteroInfoList.Add(infoObj);
                        }
                    }
                }
            }

            /// <summary>
            /// MemberwiseClone shares the parent reference and copies the scalar fields, but the
            /// four lists are rebuilt with cloned items so editing the clone never changes this
            /// object's drawing.
            /// </summary>
            internal StructureInfoObject Clone()
            {
                StructureInfoObject clone = (StructureInfoObject)MemberwiseClone();

                clone.AromaInfoList = new List<AromaInfoObject>();
                foreach (AromaInfoObject aroma in AromaInfoList)
                {
                    clone.AromaInfoList.Add(aroma.Clone());
                }

                clone.ArrInfoList = new List<ArrInfoObject>();
                foreach (ArrInfoObject arrow in ArrInfoList)
                {
                    clone.ArrInfoList.Add(arrow.Clone());
                }

                clone.BondInfoList = new List<BondInfoObject>();
                foreach (BondInfoObject bond in BondInfoList)
                {
                    clone.BondInfoList.Add(bond.Clone());
                }

                clone.HeteroInfoList = new List<HeteroInfoObject>();
                foreach (HeteroInfoObject hetero in HeteroInfoList)
                {
                    clone.HeteroInfoList.Add(hetero.Clone());
                }

                return clone;
            }

            /// <summary>
            /// <para> This method add the aroma information to the end of the list </para>
            /// <para>  by creating a new <see cref="AromaInfoObject">AromaInfoObject</see> from the user specified parameters</para>
            /// </summary>
            /// <param name="x"> The X coordinate  </param>
            /// <param name="y">  The Y coordinate </param>        
            /// <returns>The <see cref="AromaInfoObject">AromaInfoObject</see> object inside the list</returns>
            internal AromaInfoObject AddAromaInfo(short x, short y)
            {
                AromaInfoObject aroma = new AromaInfoObject(_parentInsightObj, x, y);

                AromaInfoList.Add(aroma);

                // Returns the instance just appended, i.e. the same object as the one created
                // above.
                return AromaInfoList.Last();
            }

            /// <summary>
            /// <para> This method add the arrow information to the end of the list </para>
            /// <para>  by creating a new <see cref="ArrInfoObject">ArrInfoObject</see> from the user specified parameters</para>
            /// </summary>
            /// <param name="x"> The X coordinate  </param>
            /// <param name="y">  The Y coordinate </param>
            /// <param name="strNo">Symbolic atoms index (14 max)   </param>    
            /// <param name="atomStr">Symbolic atom string (14 max*4 bytes)  </param> 
            /// <returns>The <see cref="ArrInfoObject">ArrInfoObject</see> object inside the list</returns>
            internal ArrInfoObject AddArrInfo(short x, short y, short strNo, string atomStr)
            {
                ArrInfoObject arrButton = new ArrInfoObject(_parentInsightObj, x, y, strNo, atomStr);

                ArrInfoList.Add(arrButton);

                return ArrInfoList.Last();
            }

            /// <summary>
            /// <para> This method add the bond information to the end of the list </para>
            /// <para>  by creating a new <see cref="BondInfoObject">BondInfoObject</see> from the user specified parameters</para>
            /// </summary>
            /// <param name="x1">The first X coordinate  </param>
            /// <param name="y1">The first Y coordinate </param>
            /// <param name="x2">The second X coordinate   </param>    
            /// <param name="y2">The second Y coordinate  </param> 
            /// <param name="bondType">The bond type (no use)  </param>       
            /// <returns>The <see cref="BondInfoObject">BondInfoObject</see> object inside the list</returns>
            internal BondInfoObject AddBondInfo(short x1, short y1, short x2, short y2, int bondType)
            {
                BondInfoObject bond = new BondInfoObject(_parentInsightObj, x1, y1, x2, y2, bondType);

                BondInfoList.Add(bond);

                return BondInfoList.Last();
            }

            /// <summary>
            /// <para> This method add the hetero information to the end of the list </para>
            /// <para>  by creating a new <see cref="HeteroInfoObject">HeteroInfoObject</see> from the user specified parameters</para>
            /// </summary>
            /// <param name="order">Hetero atom dispLayand processing order </param>
            /// <param name="strNo">Symbolic atoms index (14 max)  </param>
            /// <param name="heteroAtom">Symbolic atom string (14 max*4 bytes) </param>               
            /// <returns>The <see cref="HeteroInfoObject">HeteroInfoObject</see> object inside the list</returns>
            internal HeteroInfoObject AddHeteroInfo(short order, short strNo, string heteroAtom)
            {
                HeteroInfoObject hetero = new HeteroInfoObject(_parentInsightObj, order, strNo, heteroAtom);

                HeteroInfoList.Add(hetero);

                return HeteroInfoList.Last();
            }

            #region Override
            /// <summary>
            /// Loading only resets to defaults here; the actual values come from LoadDataFromNode.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
            }

            /// <summary>
            /// Writes child elements into whatever element the caller has opened, in the order hit
            /// number, library name, library type, then the four lists. Each list element is always
            /// written, even when empty, which LoadDataFromNode accepts.
            /// </summary>
            internal override void OnGetData()
            {
                // Invariant culture keeps the number readable by int.TryParse on load whatever the
                // machine locale is.
                _parentInsightObj.ProjectWriter.WriteElementString(HitNoTag, HitNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // The name is escaped here and unescaped in LoadLibName; both sides must change
                // together.
                _parentInsightObj.ProjectWriter.WriteElementString(LibNameTag, LibName.EscapeTextForXML());
                // The enum is stored as its integer value, so renumbering LibraryFileType changes
                // the meaning of saved files.
                _parentInsightObj.ProjectWriter.WriteElementString(LibTypeTag, ((int)LibType).ToString(System.Globalization.CultureInfo.InvariantCulture));

                _parentInsightObj.ProjectWriter.WriteStartElement(AromaInfoListTag);
                foreach(AromaInfoObject infoObj in AromaInfoList)
                {
                    infoObj.OnGetData();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();  // end aroma info list

                _parentInsightObj.ProjectWriter.WriteStartElement(ArrInfoListTag);
                foreach(ArrInfoObject infoObj in ArrInfoList)
                {
                    infoObj.OnGetData();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();  // end arrow info list

                _parentInsightObj.ProjectWriter.WriteStartElement(BondInfoListTag);
                foreach(BondInfoObject infoObj in BondInfoList)
                {
                    infoObj.OnGetData();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();  // end bond info list 

                _parentInsightObj.ProjectWriter.WriteStartElement(HeteroInfoListTag);
                foreach(HeteroInfoObject infoObj in HeteroInfoList)
                {
                    infoObj.OnGetData();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();  // end hetero info list
            }

            /// <summary>
            /// Structure drawings are never audited; callers must not route this component through
            /// the audit trail operations.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            internal override void OnClose()
            {
                Initialize();
            }
            #endregion Override

            #region Private methods
            private bool LoadHitNo(XmlNode node)
            {
                bool isOK = false;

                XmlNode hitNoNode = node.SelectSingleNode(HitNoTag);

                int hitNo;
                // InnerXml is parsed with the current culture defaults; non-numeric content makes
                // the load fail rather than fall back to 0.
                if (hitNoNode != null && int.TryParse(hitNoNode.InnerXml, out hitNo))
                {
                    HitNo = hitNo;

                    isOK = true;
                }

                return isOK;
            }

            private bool LoadLibName(XmlNode node)
            {
                bool isOK = false;

                XmlNode libNameNode = node.SelectSingleNode(LibNameTag);

                if (libNameNode != null)
                {
                    LibName = libNameNode.InnerText.UnescapeTextForXML();

                    isOK = true;
                }

                return isOK;
            }

            private bool LoadLibType(XmlNode node)
            {
                bool isOK = false;

                XmlNode libTypeNode = node.SelectSingleNode(LibTypeTag);

                int libType;
                // Any integer is accepted and cast, even one with no matching LibraryFileType
                // member.
                if (libTypeNode != null && int.TryParse(libTypeNode.InnerXml, out libType))
                {
                    LibType = (LibSearchHitObject.LibraryFileType)libType;

                    isOK = true;
                }

                return isOK;
            }

            #endregion Private methods
        }
    }
}
