/*
 * Copies one GC-MS mass chromatogram record, read through a dynamic object, into a
 * MassChromatogramObject. The point lists are allocated first, so the later loops have somewhere
 * to write. Detector ID, chromatogram type and the scalar header fields are copied next. The loops
 * then fill intensities, saturation flags and retention times, bounded by dwPoints. Retention
 * times come either from per-point records or from a fixed interval, depending on dwInterval.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using System.Xml.Serialization;
using System.IO.Compression;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// 質量クロマトグラムデータをセットします。
        /// </summary>
        /// <param name="gcmsChro">GCMSも質量クロマトグラムオブジェクト</param>
        /// <param name="bIsMRM">MRM測定データか否かを示す</param>
        /// <param name="massChrom">格納先の質量クロマトグラムオブジェクト</param>
        /// <returns>取得時のシステムステータス</returns>
        private IoModuleResult SetGCMSChrom(dynamic gcmsChro, bool bIsMRM, MassChromatogramObject massChrom)
        {
            // result starts as S_OK and is the value the method returns at its end.
            IoModuleResult result = IoModuleResult.S_OK;

            // Lists are allocated only when the source reports points; with zero points nothing is
            // allocated and every later loop runs zero times.
            if (gcmsChro.dwPoints > 0)
            {
                massChrom.AllocatePoint((int)gcmsChro.dwPoints);
                if (Tool.Failed(result))
                {
                    return result;
                }
            }

            // Only the four listed detector IDs are copied; any other value leaves
            // massChrom.DetectorID as it already was.
            switch (gcmsChro.GetDetectorID())
            {
                case 0: // ID_QMD
                    massChrom.DetectorID = 0;
                    break;

                case 16: // ID_DUAL_QMD
                    massChrom.DetectorID = 16;
                    break;

                case 17: // ID_DUAL_DARRAY
                    massChrom.DetectorID = 17;
                    break;

                case 18: // ID_TRIPLE_QMD
                    massChrom.DetectorID = 18;
                    break;
            }

            // Likewise only the listed types (0 to 10, 20, 21 and 30 to 33) are copied, and any
            // other value leaves ChromType unchanged.
            switch (gcmsChro.GetChromType())
            {
                case 0:
                    massChrom.ChromType = 0;
                    break;

                case 1:
                    massChrom.ChromType = 1;
                    break;

                case 2:
                    massChrom.ChromType = 2;
                    break;

                case 3:
                    massChrom.ChromType = 3;
                    break;

                case 4:
                    massChrom.ChromType = 4;
                    break;

                case 5:
                    massChrom.ChromType = 5;
                    break;

                case 6:
                    massChrom.ChromType = 6;
                    break;

                case 7:
                    massChrom.ChromType = 7;
                    break;

                case 8:
                    massChrom.ChromType = 8;
                    break;

                case 9:
                    massChrom.ChromType = 9;
                    break;

                case 10:
                    massChrom.ChromType = 10;
                    break;

                case 20:
                    massChrom.ChromType = 20;
                    break;

                case 21:
                    massChrom.ChromType = 21;
                    break;

                case 30:
                    massChrom.ChromType = 30;
                    break;

                case 31:
                    massChrom.ChromType = 31;
                    break;

                case 32:
                    massChrom.ChromType = 32;
                    break;

                case 33:
                    massChrom.ChromType = 33;
                    break;
            }

            massChrom.ProcFlag = gcmsChro.nProcFlag;
            massChrom.Range = gcmsChro.nRange;

            // For MRM data the source's end mass is stored as StartMass and its start mass as
            // EndMass; otherwise both are copied in their own order.
            if (bIsMRM)
            {
                massChrom.Transition.StartMass = gcmsChro.lEndMass;
                massChrom.Transition.EndMass = gcmsChro.lStartMass;
            }
            else
            {
                massChrom.Transition.StartMass = gcmsChro.lStartMass;
                massChrom.Transition.EndMass = gcmsChro.lEndMass;
            }
            massChrom.Transition.Segment = gcmsChro.nSegment;
            massChrom.Transition.Event = gcmsChro.nEvent;
            massChrom.Interval = gcmsChro.dwInterval;
            massChrom.TotalPoints = gcmsChro.dwTotalPoints;
            massChrom.StartPoint = gcmsChro.dwStartPoint;
            massChrom.EndPoint = gcmsChro.dwEndPoint;
            massChrom.StartRT = gcmsChro.lStartRT;
            massChrom.EndRT = gcmsChro.lEndRT;
            massChrom.MaxInt = gcmsChro.lMaxInt;
            massChrom.MinInt = gcmsChro.lMinInt;
            // IsUseMassChromData, ProbeType and Polarity are set to fixed values here rather than
            // read from the source record.
            massChrom.IsUseMassChromData = false;
            massChrom.Factor = gcmsChro.nFactor;
            massChrom.ProbeType = IonizationType.None;
            massChrom.Offset = gcmsChro.nOffset;
            massChrom.Polarity = Polarities.Positive;
            massChrom.MassStep = gcmsChro.nMassStep;
            // Copies intensities up to the smaller of dwPoints and the array length; for example,
            // dwPoints 5 with 3 values fills indices 0 to 2 and leaves 3 and 4 as allocated.
            for (uint i = 0; i < gcmsChro.dwPoints; i++)
            {
                if (i >= gcmsChro.vlChromInt.Length)
                {
                    break;
                }
                massChrom.ChromIntList[i] = gcmsChro.vlChromInt[i];
            }

            // Saturation flags use the same bound as the intensities, checked against the length
            // of vbyFlag.
            for (uint i = 0; i < gcmsChro.dwPoints; i++)
            {
                if (i >= gcmsChro.vbyFlag.Length)
                {
                    break;
                }
                massChrom.SaturateList[i] = gcmsChro.vbyFlag[i];
            }

            massChrom.AnalysisMode = (AcqModes)gcmsChro.nAnalysisMode;

            // A zero interval means each point carries its own retention time. This loop also
            // overwrites the intensities and flags written by the two loops above, for every point
            // it reaches.
            if (gcmsChro.dwInterval == 0)
            {
                for (uint i = 0; i < gcmsChro.dwPoints; i++)
                {
                    if (i >= gcmsChro.vMassChromData.Length)
                    {
                        break;
                    }
                    massChrom.RetTimeList[i] = gcmsChro.vMassChromData[i].lRTX;
                    massChrom.ChromIntList[i] = gcmsChro.vMassChromData[i].lChromIntY;
                    massChrom.SaturateList[i] = (byte)gcmsChro.vMassChromData[i].byFlag;
                }
            }
            else
            {
                // With a fixed interval, times are derived from StartRT; for example, StartRT 1000
                // with interval 50 gives 1000, 1050 and 1100 for the first three points. The
                // intensities and flags from the earlier loops are kept.
                for (uint i = 0; i < gcmsChro.dwPoints; i++)
                {
                    massChrom.RetTimeList[i] = massChrom.StartRT + (int)(gcmsChro.dwInterval * i);
                }
            }

            // The channel is copied after all point data has been filled in.
            massChrom.Transition.Channel = gcmsChro.nChannel;

            return result;
        }
    }
}
