/*
 * Gives read access to LC raw data kept under the "LSS Raw Data" storage name, through an
 * LSSRawDataAccess helper that is created when a file object is connected. Each chromatogram read
 * loads raw-data info, status and chromatogram in that order and stops at the first load that does
 * not succeed. A chromatogram can be found by its chromatogram number, which is mapped to a
 * channel number, or by a conventional channel ID. The raw data is then turned into an intensity
 * chromatogram, scaled by a per-channel multiplier. ConnectFileObj must run before any read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    internal class LCRawDataObject : LSSRawDataObject
    {
        private const string STGN_LSS_RAWDATA = "LSS Raw Data";

        /// <summary>
        /// Stays null until ConnectFileObj runs; until then GetChromatogramCount returns 0 and the
        /// chromatogram getters return E_FAIL.
        /// </summary>
        private LSSRawDataAccess _lssRawDataAccess;

        /// <summary>
        /// Reports no pending changes whatever has been loaded.
        /// </summary>
        internal override bool IsModified
        {
            get
            {
                return false;
            }
        }

        public LCRawDataObject() : base()
        {
            _myStorageName = STGN_LSS_RAWDATA;
        }

        public override void ConnectFileObj(Generic.FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
            // Built after the base call, so the helper receives the _fileObj that the base
            // connection leaves in place.
            _lssRawDataAccess = new LSSRawDataAccess(_fileObj, this);
        }

        internal override bool IsReadable()
        {
            return true;
        }

        public override int GetChromatogramCount()
        {
            int chromCount = 0;

            // All three loads must succeed, in this order; if any fails, or no helper exists yet,
            // the count stays 0.
            if (_lssRawDataAccess != null &&
                Generic.Tool.Succeeded(_lssRawDataAccess.LoadRawDataInfo()) &&
                Generic.Tool.Succeeded(_lssRawDataAccess.LoadStatus()) &&
                Generic.Tool.Succeeded(_lssRawDataAccess.LoadChromatogram()))
            {
                chromCount = _lssRawDataAccess.GetChromatogramCount(Generic.LSSChromagtogramKind.Chromagtogram);
            }

            return chromCount;
        }

        /// <summary>
        /// Getting Chromatogram
        /// </summary>
        public override Generic.IoModuleResult GetLSSChromatogram(out Generic.LSSChromatogramObject lssChrom, int ChromatogramNumber)
        {
            Generic.IoModuleResult ret = Generic.IoModuleResult.S_OK;

            lssChrom = null;

            if (_lssRawDataAccess == null)
            {
                return Generic.IoModuleResult.E_FAIL;
            }

            // Chromatogram number 0 is rejected before any data is loaded.
            if (ChromatogramNumber == 0)
            {
                return Generic.IoModuleResult.E_INVALIDARG;
            }

            ret = _lssRawDataAccess.LoadRawDataInfo();
            if (Generic.Tool.Succeeded(ret) && Generic.Tool.Succeeded(ret))
            {
                ret = _lssRawDataAccess.LoadStatus();
                if (Generic.Tool.Succeeded(ret))
                {
                    ret = _lssRawDataAccess.LoadChromatogram();
                    if (Generic.Tool.Succeeded(ret))
                    {
                        // Starts at -1 so that a failed mapping that leaves it unchanged, or any
                        // non-positive channel, ends in E_INVALIDARG.
                        short channelNum = -1;
                        _lssRawDataAccess.GetChromatogramChannelNumberFromChromatogramNumber(Generic.LSSChromagtogramKind.Chromagtogram, ChromatogramNumber, out channelNum);
                        if (0 < channelNum)
                        {
                            // Delegates by channel number, and that method runs the same three
                            // loads again.
                            ret = GetLCChromatogram(out lssChrom, channelNum);
                        }
                        else
                        {
                            return Generic.IoModuleResult.E_INVALIDARG;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Getting Chromatogram
        /// </summary>
        public override Generic.IoModuleResult GetLCChromatogram(out Generic.LSSChromatogramObject lssChrom, short ConventionalChannelID)
        {
            // Maps the conventional channel ID to a channel number, reads that channel's data and
            // swaps the raw chromatogram for its scaled intensity copy.
            Generic.IoModuleResult ret = Generic.IoModuleResult.S_OK;

            lssChrom = null;

            if (_lssRawDataAccess == null)
            {
                return Generic.IoModuleResult.E_FAIL;
            }

            ret = _lssRawDataAccess.LoadRawDataInfo();
            if (Generic.Tool.Succeeded(ret) && Generic.Tool.Succeeded(ret))
            {
                ret = _lssRawDataAccess.LoadStatus();
                if (Generic.Tool.Succeeded(ret))
                {
                    ret = _lssRawDataAccess.LoadChromatogram();
                    if (Generic.Tool.Succeeded(ret))
                    {
                        short channelNum = -1;
                        channelNum = _lssRawDataAccess.GetChromatogramChannelNumberFromConventionalChannelID(Generic.LSSChromagtogramKind.Chromagtogram, ConventionalChannelID);
                        ret = _lssRawDataAccess.GetChromatogramData(out lssChrom, channelNum);
                        if (Generic.Tool.Succeeded(ret))
                        {
                            if (lssChrom != null)
                            {
                                Generic.LSSChromatogramObject lssIntensityChromOut = null;
                                GetIntensityData(channelNum, lssChrom, out lssIntensityChromOut);
                                lssChrom = lssIntensityChromOut;
                            }
                            // A read that succeeds but yields no chromatogram is reported as
                            // COMMON_E_NOCHROMATO instead of S_OK.
                            if (lssChrom == null)
                            {
                                ret = Generic.IoModuleResult.COMMON_E_NOCHROMATO;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// For each point, multiplies the raw value by the channel multiplier and clamps it to the
        /// bounds, ORing the maxint or minint flag into that point's saturation byte. It also
        /// records the largest and smallest results. For example, a raw value of 1000 with a
        /// multiplier of 0.5 is stored as 500.
        /// </summary>
        private void GetIntensityData(short ChannelNumber, Generic.LSSChromatogramObject lssChrom, out Generic.LSSChromatogramObject lssChromOut)
        {
            // These bounds are the extremes of double, so only an infinite product is clamped.
            double maxIntens = double.MaxValue;
            double minIntens = double.MinValue;
            // The running extremes start inverted so that the first point sets both; with zero
            // points, MaxInt stays double.MinValue and MinInt stays double.MaxValue.
            double maxInt = double.MinValue;
            double minInt = double.MaxValue;

            // The output starts as a clone of the input and is relabelled as the intensity kind
            // and group.
            lssChromOut = lssChrom.Clone();
            lssChromOut.Type = (byte)Generic.LSSChromagtogramKind.Intensity;
            lssChromOut.Group = (byte)Generic.LSSChromatogramGroup.Intensity;

            lssChromOut.LCChannnerlNumber = lssChrom.LCChannnerlNumber;
            double multiplier = _lssRawDataAccess.GetMultiplier(ChannelNumber);
            // Indexes ChromList and SaturateList up to TotalPoints, so both lists must hold at
            // least that many entries.
            for (uint i = 0; i < lssChrom.TotalPoints; ++i)
            {
                byte sat = lssChrom.SaturateList[(int)i];
                double inten = lssChrom.ChromList[(int)i] * multiplier;

                if (maxIntens < inten)
                {
                    inten = maxIntens;
                    sat |= (byte)Generic.LSSDispSaturationOrBunchInfo.maxint;
                }
                else if (inten < minIntens)
                {
                    inten = minIntens;
                    sat |= (byte)Generic.LSSDispSaturationOrBunchInfo.minint;
                }

                maxInt = Math.Max(maxInt, inten);
                minInt = Math.Min(minInt, inten);

                lssChromOut.ChromList[(int)i] = inten;
                lssChromOut.SaturateList[(int)i] = sat;
            }

            lssChromOut.MaxInt = maxInt;
            lssChromOut.MinInt = minInt;
        }

        /// <summary>
        /// Returns null when the raw-data info fails to load.
        /// </summary>
        internal List<GUD2DDataItemInfo> GetGUD2DDataItemInfoList()
        {
            if (Generic.Tool.Succeeded(_lssRawDataAccess.LoadRawDataInfo()))
            {
                return _lssRawDataAccess.GetGUD2DDataItemInfoList();
            }

            return null;
        }
    }
}
