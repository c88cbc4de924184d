/*
 * Converts integer retention times (RTs) into ratios against a set of reference RTs, and converts
 * ratios back into RTs. Each public method builds one array of RtTypePair rows, with the compound
 * rows first and the reference rows after, and hands it to CCompTableRTRCalc. That class addresses
 * rows by 1-based ID and updates the same array in place. With one reference, a ratio is the row's
 * RT divided by the reference RT. With two or more references, the integer part of a ratio names
 * the reference interval and the fraction gives the position inside it, and SetRTR reverses GetRTR
 * up to integer truncation. Every calculation first rebuilds the RT-sorted reference list from the
 * current table, so an earlier change to a row shows up in the next call.
 */
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Resources;

    public static class CompoundTableRTRatioCalculation
    {
        /// <summary>
        /// One table row: an integer RT and a flag saying whether the row is a reference.
        /// </summary>
        private struct RtTypePair
        {
            public int rt;
            public bool is_reference;
        }

        /// <summary>
        /// Row ID n always means array index n - 1, and IDs run from 1 to the table length.
        /// </summary>
        private class CCompTableRTRCalc
        {
            /// <summary>
            /// Keeps a reference to the passed array rather than a copy, so RTs written by SetRTR
            /// and SetReferenceRT are seen by the caller that holds the array.
            /// </summary>
            public CCompTableRTRCalc(RtTypePair[] pTbl)
            {
                this.m_pCompTbl = pTbl;
            }

            /// <summary>
            /// Returns the ratio of row nID and reports two flags: pbIsRefID says whether the row
            /// counts as a reference, and pbIsMultiRef says whether two or more references exist.
            /// With no references the result is 0. With one reference at RT 200, a row at RT 100
            /// gives 100 / 200 = 0.5, and the reference itself gets 1.
            /// </summary>
            public double GetRTR(int nID, out bool pbIsRefID, out bool pbIsMultiRef)
            {
                double dRTR = 0;
                int nMultiRef;
                int nRef1;
                int nRef2;
                bool bOverMax;
                int st;

                pbIsRefID = false;
                pbIsMultiRef = false;

                // st is 0, 1 or 2 for no, one or several references. nRef1 and nRef2 are the
                // bracketing reference IDs, and nMultiRef is the 1-based interval number, which is
                // 0 when the RT is at or before the first reference.
                st = this.Get_ReferenceID(nID, out nMultiRef, out nRef1, out nRef2, out bOverMax);

                if (st != 0)
                {
                    dRTR = m_pCompTbl[(nID - 1)].rt;

                    double dRef1RT = m_pCompTbl[(nRef1 - 1)].rt;

                    // Also reached with several references when the RT is at or before the first
                    // reference; nRef1 is then that first reference, so RT 50 against a first
                    // reference at 100 gives 0.5.
                    if (nMultiRef <= 0)
                    {
                        if (nID == nRef1)
                        {
                            dRTR = 1;
                            pbIsRefID = true;
                        }
                        else
                        {
                            dRTR = dRTR / dRef1RT;		// Multi_reference
                        }
                    }
                    else
                    {
                        // A row that is itself a bracketing reference gets the interval number
                        // exactly.
                        if (nID == nRef1 || nID == nRef2)
                        {
                            dRTR = nMultiRef;
                            pbIsRefID = true;
                        }
                        else
                        {
                            double dRef2RT = m_pCompTbl[(nRef2 - 1)].rt;

                            // Two references at the same RT would give an interval width of zero,
                            // so the ratio falls back to the interval number.
                            if (Math.Abs(dRef2RT - dRef1RT) < double.Epsilon)
                            {
                                dRTR = nMultiRef;
                            }
                            else
                            {
                                // Past the last reference, the spacing of the last two references
                                // is extrapolated from the last one: references at 100, 200 and
                                // 300 with RT 350 give (350 - 300) / (300 - 200) + 3 = 3.5.
                                if (bOverMax)
                                {
                                    dRTR = (dRTR - dRef2RT) / (dRef2RT - dRef1RT) + nMultiRef;
                                }
                                else
                                {
                                    // Inside an interval: references at 100, 200 and 300 with RT
                                    // 150 give nMultiRef 1 and (150 - 100) / (200 - 100) + 1 =
                                    // 1.5.
                                    dRTR = (dRTR - dRef1RT) / (dRef2RT - dRef1RT) + nMultiRef;		// Multi_reference
                                }
                            }

                        }
                    }
                }

                if (st == 2)
                {
                    pbIsMultiRef = true;
                }

                // A row flagged as a reference is reported as one even when it is neither nRef1
                // nor nRef2.
                if (m_pCompTbl[nID - 1].is_reference)
                {
                    pbIsRefID = true;
                }

                return dRTR;
            }

            /// <summary>
            /// Stores dRTRatio in pRTRTbl at nID - 1 and writes the matching integer RT into row
            /// nID. Returns false when there are no references, when nID is the only reference, or
            /// when there are several references and the ratio is -1 or below; in that last case
            /// the ratio has already been stored. Returns true without changes when nID is one of
            /// several references.
            /// </summary>
            public bool SetRTR(int nID, double dRTRatio, double[] pRTRTbl)
            {
                List<int> aryRefID = new List<int>();
                List<int> aryRefRT = new List<int>();

                this.Get_AllRefrence(aryRefID, aryRefRT);

                int nMax = aryRefID.Count;

                if (nMax == 0)
                {
                    return false;
                }

                if (nMax == 1)
                {
                    int nRefRT;
                    int nRefID;

                    nRefRT = aryRefRT[0];
                    nRefID = aryRefID[0];

                    if (nID == nRefID)
                    {
                        return false;
                    }

                    pRTRTbl[(nID - 1)] = dRTRatio;

                    // Adds 0.5 before the cast to round the product: a ratio of 0.5 with a
                    // reference at RT 201 gives (int)(100.5 + 0.5) = 101.
                    m_pCompTbl[(nID - 1)].rt = (int)(pRTRTbl[(nID - 1)] * nRefRT + 0.5);
                }
                else // nMax >= 2
                {
                    int nCnt;

                    int nRT1;
                    int nRT2;

                    short wAns = 0;		// default : wAns = 0
                    int dtRT;

                    for (int i = 0; i < aryRefID.Count; i++)
                    {
                        if (nID == aryRefID[i])
                        {
                            return true;
                        }
                    }

                    pRTRTbl[(nID - 1)] = dRTRatio;

                    //----- Get base RefID
                    nCnt = (int)dRTRatio;
                    // nCnt is the ratio truncated toward zero, which is GetRTR's interval number;
                    // a value beyond the reference count falls into the end region.
                    if (nCnt > aryRefRT.Count)
                    {
                        nCnt = aryRefRT.Count;
                    }

                    // Below the first reference, the ratio scales the first reference RT from
                    // zero: a ratio of 0.5 with the first reference at 100 gives 50.
                    if (nCnt == 0)			// rendpos = first
                    {
                        wAns = 1;
                        nRT1 = 0;
                        nRT2 = aryRefRT[0];
                    }
                    else
                        if (nCnt == aryRefRT.Count)		// rendpos = end
                        {
                            // At or past the last reference, the last two references set the
                            // slope, measured from the last RT: references at 100, 200 and 300
                            // with a ratio of 3.5 give 0.5 * 100 + 300 = 350.
                            wAns = 2;
                            nRT1 = aryRefRT[nMax - 2];
                            nRT2 = aryRefRT[nMax - 1];
                        }
                        else			// rendpos = middle
                        {
                            if (nCnt < 1)
                            {
                                return false;
                            }

                            // Middle region: a ratio of 1.5 with references at 100, 200 and 300
                            // gives nRT1 100, nRT2 200 and RT 0.5 * 100 + 100 = 150.
                            nRT1 = aryRefRT[nCnt - 1];
                            nRT2 = aryRefRT[nCnt];
                        }

                    // In both regions the product is truncated, not rounded as in the
                    // single-reference branch.
                    if (wAns == 2) 		// end region
                    {
                        dtRT = (int)((dRTRatio - nCnt) * (nRT2 - nRT1)) + nRT2;
                    }
                    else
                    {
                        dtRT = (int)((dRTRatio - nCnt) * (nRT2 - nRT1)) + nRT1;
                    }

                    m_pCompTbl[(nID - 1)].rt = dtRT;
                }

                return true;
            }


            /// <summary>
            /// Moves reference row nID to RT lRT and re-derives the RT of every other non-reference
            /// row from its ratio in pRTRTbl, so compound rows keep their ratios while the
            /// references move. Returns false when the RT is unchanged or when no such row is
            /// re-derived.
            /// </summary>
            public bool SetReferenceRT(int nID, int lRT, double[] pRTRTbl)
            {
                bool bFlag = false;

                if (m_pCompTbl[(nID - 1)].rt == lRT)
                {
                    return bFlag;
                }

                m_pCompTbl[(nID - 1)].rt = lRT;

                List<int> aryRefID = new List<int>();
                List<int> aryRefRT = new List<int>();

                this.Get_AllRefrence(aryRefID, aryRefRT);

                // Each reference's ratio slot gets its 1-based position in RT order; when
                // reference RTs are distinct, this is what GetRTR returns for a reference when
                // there are several.
                for (int i = 0; i < aryRefID.Count; i++)
                {
                    pRTRTbl[aryRefID[i] - 1] = i + 1;
                }

                for (int i = 0; i < m_nMaxTbl; i++)
                {
                    if (((i + 1) != nID) && (!m_pCompTbl[i].is_reference))
                    {
                        this.SetRTR((i + 1), pRTRTbl[i], pRTRTbl);
                        bFlag = true;
                    }
                }

                return bFlag;
            }

            /// <summary>
            /// Finds the references that bracket the RT of row nRow and returns the reference-count
            /// class 0, 1 or 2. Intervals are half-open, [reference i, reference i+1), so an RT
            /// equal to the last reference goes to the past-the-end branch with pbOverMax set.
            /// </summary>
            private int Get_ReferenceID(int nRow, out int pnMultiRef, out int pnRef1, out int pnRef2, out bool pbOverMax)
            {
                int uAns = 0; // INT_IDRET_NONEREF				
                pnMultiRef = 0;
                pnRef1 = 0;
                pnRef2 = 0;
                pbOverMax = false;

                List<int> aryRefID = new List<int>();		// Alloc reference ID instance
                List<int> aryRefRT = new List<int>();		// Alloc reference RT instance

                this.Get_AllRefrence(aryRefID, aryRefRT);

                if (aryRefID.Count == 0)
                {
                    uAns = 0;
                }
                else if (aryRefID.Count == 1)   // Single_Reference
                {
                    uAns = 1;
                    pnMultiRef = 0;
                    pnRef1 = aryRefID[0];

                }
                else        // //>= 2 Multi_Reference
                {
                    uAns = 2;
                    int nRT = m_pCompTbl[(nRow - 1)].rt;
                    // An RT equal to the first reference also lands here, so pnMultiRef is 0 and
                    // pnRef2 stays 0.
                    if (nRT <= aryRefRT[0])				// pos = first
                    {
                        pnMultiRef = 0;
                        pnRef1 = aryRefID[0];
                    }
                    else
                    {
                        bool bFlag = false;			// default : bFlag = FALSE

                        for (int i = 0; i < aryRefRT.Count - 1; i++)
                        {
                            if (aryRefRT[i] <= nRT && nRT < aryRefRT[i + 1])		// pos = middle
                            {
                                pnRef1 = aryRefID[i];
                                pnRef2 = aryRefID[(i + 1)];
                                pnMultiRef = (i + 1);
                                bFlag = true;
                                break;
                            }
                        }

                        // No interval matched, so the RT is at or above the last reference: the
                        // last two references are used and pnMultiRef becomes the reference count.
                        if (!bFlag)
                        {
                            int iCounts = aryRefRT.Count;

                            pnRef1 = aryRefID[(iCounts - 2)];
                            pnRef2 = aryRefID[(iCounts - 1)];
                            pnMultiRef = iCounts;
                            pbOverMax = true;
                        }
                    }
                }

                return uAns;
            }

            /// <summary>
            /// Appends every reference row's 1-based ID and RT to the two parallel lists, sorted
            /// ascending by RT through insertion, so callers pass empty lists. Equal RTs keep table
            /// order. An RT equal to the current maximum is appended, and a smaller one is inserted
            /// before the first strictly greater entry, which always exists because the maximum is
            /// greater.
            /// </summary>
            private void Get_AllRefrence(List<int> aryRefID, List<int> aryRefRT)
            {
                bool bFlag = true;

                int nRTmax = 0;

                for (int i = 0; i < m_nMaxTbl; i++)
                {
                    if (m_pCompTbl[i].is_reference)
                    {
                        int nRT = m_pCompTbl[i].rt;

                        if (bFlag)
                        {
                            (aryRefID).Add((i + 1));
                            aryRefRT.Add(nRT);

                            nRTmax = nRT;
                            bFlag = false;
                        }
                        else if (nRT >= nRTmax)
                        {
                            (aryRefID).Add((i + 1));
                            aryRefRT.Add(nRT);

                            nRTmax = nRT;
                        }
                        else
                        {
                            for (int j = 0; j < aryRefRT.Count; j++)
                            {
                                if (nRT < aryRefRT[j])
                                {
                                    aryRefRT.Insert(j, nRT);
                                    (aryRefID).Insert(j, (i + 1));
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Rows are updated through this array by index, which changes the struct elements in
            /// place.
            /// </summary>
            private RtTypePair[] m_pCompTbl;
            private short m_nMaxTbl
            {
                get
                {
                    return (short)this.m_pCompTbl.Length;
                }
            }
        }

        /// <summary>
        /// Returns the ratio of each RT in rts, in order, against the given references. Runs
        /// lazily: the table is built only when enumeration starts, and both inputs are read again
        /// on each enumeration.
        /// </summary>
        public static IEnumerable<double> CalculateRtRatios(IEnumerable<int> referenceRtList, IEnumerable<int> rts)
        {
            // Compound rows take IDs 1 to n, so the loop below asks only for those; the reference
            // rows that follow serve only as references.
            var compTableList =
                    rts.Select(rt => new RtTypePair { rt = rt, is_reference = false }).ToArray().Concat(
                    referenceRtList.Select(rt => new RtTypePair { rt = rt, is_reference = true }).ToArray()).ToArray();

            var rtrCalc = new CCompTableRTRCalc(compTableList);

            // rtRatio here is a row ID, not a ratio.
            foreach (var rtRatio in Enumerable.Range(1, rts.ToArray().Length))
            {
                bool pbIsRefID;
                bool pbIsMultiRef;
                yield return rtrCalc.GetRTR(rtRatio, out pbIsRefID, out pbIsMultiRef);
            }
        }

        /// <summary>
        /// Converts ratios back into integer RTs against the given references, lazily like
        /// CalculateRtRatios. Each compound row starts at RT 1 and keeps that value if SetRTR makes
        /// no change, for instance when referenceRtList is empty.
        /// </summary>
        public static IEnumerable<int> CalculateRts(IReadOnlyList<int> referenceRtList, IEnumerable<double> rtRatios)
        {
            var comptableList = rtRatios.Select(rt => new RtTypePair() { rt = 1, is_reference = false }).ToArray().Concat(
                                                referenceRtList.Select(rt => new RtTypePair() { rt = rt, is_reference = true }).ToArray()).ToArray();
            var rtrCalc = new CCompTableRTRCalc(comptableList);

            // rtrTable is the ratio array that SetRTR writes into; SetRTR only writes to it, at
            // each compound's slot, so its initial values are not read.
            var rtrTable = Enumerable.Range(1, comptableList.Length).Select(id =>
            {
                bool o;
                bool m;
                return rtrCalc.GetRTR(id, out o, out m);
            }).ToArray();

            // index is the 1-based row ID of each ratio, matching the compound rows placed first
            // in the table.
            foreach (var (rtRatio, index) in rtRatios.Select((rtRatio, index) => (rtRatio, index + 1)))
            {
                rtrCalc.SetRTR(index, rtRatio, rtrTable);
            }

            // SetRTR changed the shared comptableList array in place, so its first rows now hold
            // the computed RTs.
            foreach (var index in Enumerable.Range(1, rtRatios.ToArray().Length))
            {
                yield return comptableList[index - 1].rt;
            }
        }
    }
}
