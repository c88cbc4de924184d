/*
 * Reads and writes the Gcms group results table as one binary blob through CompoundFile, filling
 * the base class's map with results keyed 1..n by record position. When loaded, the blob is a
 * 64-byte header (record count, a flag saying peak quantification is complete, 60 unused bytes)
 * followed by one 48-byte record per group. Save writes the header and the record fields in the
 * order Load reads them, with zero bytes where Load skips. The record has no place for Accuracy,
 * PerDev or ConcCalcFlag: Load sets them to zero and Save does not write them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class GcmsGroupResultsObject : GroupResultsObject
    {
        /// <summary>
        /// Any stream, including null, is accepted, because this layout carries no version field to
        /// check.
        /// </summary>
        internal override bool IsReadable(IStream stream)
        {
            return true;
        }

        internal
        override
        IoModuleResult
        LoadGroupResults(IStream stream)
        {
            // Any earlier map is emptied and dropped first. The fresh empty map created next marks
            // the object as loaded (IsLoading true), even when the stream is null.
            ClearContents();

            IoModuleResult hr = IoModuleResult.S_OK;

            _massGroupResultMap = new Dictionary<short, MassGroupResults>();

            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            try
            {
                using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    // The header is two shorts followed by 60 skipped bytes, 64 bytes in all.
                    short numOfGrr = reader.ReadInt16();

                    short completedPeakQB = reader.ReadInt16();
                    IsCompletedPeakQuantify = completedPeakQB == 0 ? false : true;
                    
                    reader.ReadBytes(60);

                    // Each record is read as 48 bytes: three shorts, 10 skipped bytes, three
                    // doubles, an int and 4 skipped bytes. The record at index i is stored under
                    // key i + 1, so the third record becomes group 3.
                    for (int i = 0; i < numOfGrr; i++)
                    {
                        MassGroupResults groupResult = new MassGroupResults();
                        
                        /* PeakType */
                        groupResult.PeakType = (PeakTypes)reader.ReadInt16();

                        /* GroupError */
                        groupResult.GroupError = reader.ReadInt16();

                        /* MakeCalCurve */
                        GcmsGroupTableObject.GcmsGroupingMode mode = (GcmsGroupTableObject.GcmsGroupingMode)reader.ReadInt16();
                        // The stored grouping mode is turned into MakeCalCurve: Create becomes 1,
                        // NotCreate becomes 2, and Default is copied as its own numeric value. Any
                        // other value ends the load at once with E_FAIL, and the groups read so
                        // far stay in the map.
                        switch (mode)
                        {
                            case GcmsGroupTableObject.GcmsGroupingMode.Default:
                                groupResult.MakeCalCurve = (short)mode;
                                break;
                            case GcmsGroupTableObject.GcmsGroupingMode.NotCreate:
                                groupResult.MakeCalCurve = 2;
                                break;
                            case GcmsGroupTableObject.GcmsGroupingMode.Create:
                                groupResult.MakeCalCurve = 1;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }

                        reader.ReadBytes(10);

                        groupResult.TotalArea = reader.ReadDouble();
                        groupResult.TotalHeight = reader.ReadDouble();
                        groupResult.TotalConc = reader.ReadDouble();

                        // These three values have no field in the Gcms record, so they are set to
                        // zero here.
                        groupResult.Accuracy = 0.0;
                        groupResult.PerDev = 0.0;
                        groupResult.ConcCalcFlag = 0;

                        groupResult.Recovery = reader.ReadInt32();

                        /* GcmsQuantOut */
                        reader.ReadBytes(4);

                        _massGroupResultMap[(short)(i + 1)] = groupResult;
                    }
                }
                hr = IoModuleResult.S_OK;
            }
            catch (Exception)
            {
                // This is reached when CompoundFile.ReadStream throws or when a read runs past the
                // end of the data, for example when the count is larger than the number of records
                // present. Groups read before the failure stay in the map.
                hr = IoModuleResult.E_FAIL;
            }

            return hr;
        }

        /// <summary>
        /// All records are serialised into memory first, and the whole buffer goes to
        /// CompoundFile.WriteStream in one call, so nothing is written if any record aborts. Keys
        /// are not stored; a later Load numbers the groups 1..n in the order the dictionary
        /// enumerated them. With no map, the Count access throws and the catch returns E_FAIL.
        /// </summary>
        internal override IoModuleResult SaveGroupResults(IStream stream)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream mStream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(mStream))
                    {
                        writer.Write((short)_massGroupResultMap.Count);

                        // Completed PeakQuantify Flag
                        writer.Write((short)(IsCompletedPeakQuantify ? 1 : 0));

                        // This zero padding keeps the header at the 64 bytes that Load skips past.
                        writer.Write(new byte[60]);

                        foreach (var keyValuePair in _massGroupResultMap)
                        {
                            MassGroupResults gRes = keyValuePair.Value;

                            /* PeakType */
                            writer.Write((short)gRes.PeakType);

                            writer.Write(gRes.GroupError);

                            GcmsGroupTableObject.GcmsGroupingMode mode = GcmsGroupTableObject.GcmsGroupingMode.Default;
                            // This reverses the Load mapping: 1 goes back to Create, 2 to
                            // NotCreate, and 0 is cast straight to the mode. Any other
                            // MakeCalCurve value aborts the save with E_FAIL before anything
                            // reaches the stream.
                            switch (gRes.MakeCalCurve)
                            {
                                case 0:
                                    mode = (GcmsGroupTableObject.GcmsGroupingMode)gRes.MakeCalCurve;
                                    break;
                                case 1:
                                    mode = GcmsGroupTableObject.GcmsGroupingMode.Create;
                                    break;
                                case 2:
                                    mode = GcmsGroupTableObject.GcmsGroupingMode.NotCreate;
                                    break;
                                default:
                                    return IoModuleResult.E_FAIL;
                            }

                            writer.Write((short)mode);

                            writer.Write(new byte[10]);

                            writer.Write(gRes.TotalArea);
                            writer.Write(gRes.TotalHeight);
                            writer.Write(gRes.TotalConc);

                            writer.Write(gRes.Recovery);

                            writer.Write(new byte[4]);
                        }

                        result = CompoundFile.WriteStream(stream, mStream.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

    }
}
