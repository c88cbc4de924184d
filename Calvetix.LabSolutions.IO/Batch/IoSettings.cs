namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// Codes and sizes of the batch tables that GcmsBatchData converts between the GCMS batch
    /// structure (S_BATCH) and BatchData. Only AddQC = 6, 10 options and 100 extended columns are
    /// given by the callers; the other codes are numbered in the order the callers list them.
    /// </summary>
    internal static class IoSettings
    {
        /// <summary>Option indexes of a batch line (BatchData.BATCH_MAX_OPTION).</summary>
        internal const int MAX_OPTIONS = 10;

        /// <summary>Extended columns of a batch line (BatchData: excolumn_size[100]).</summary>
        internal const int MAX_EXCOLUMNTITLE = 100;

        /// <summary>structure_version written into the settings of a converted GCMS batch.</summary>
        internal const short GCMSBatchversion = 1;

        /// <summary>Sample types of the GCMS batch; AddQC has no BatchData type id.</summary>
        internal enum SMPL_TYPE : short { Unknown, Standard, Control, Blank, Check, Other, AddQC = 6 }

        /// <summary>Calibration modes of the GCMS batch line.</summary>
        internal enum CALIBRATE_MODE { None, NewCalib, AddLevel, AddQC }

        internal enum BatchInfoSmplTypeId : short { NA = -1 }
        internal enum BatchInfoCalibMode : short { NOT_USED, CAL_NEW_CALIBLATION, CAL_ADD_LEVEL, CAL_ADD_QC }
        internal enum BatchInfoTuneOn : short { TUNE_NONE, TUNE_BYMETHOD }
        internal enum BatchInfoBgMode : short { BG_NONE, BG_BY_LINE }
        internal enum BatchInfoBaseLine : short { NEEDNOT }
        internal enum BatchInfoDoAutoPurode : short { NOTRUN }

        /// <summary>Action targets of the GCMS batch (source codes).</summary>
        internal enum ACTION_TARGET : short { AND, OR, NOT, MAX, MIN, MID, LIST1, LIST2, LIST3, LIST4, REF }

        /// <summary>Action targets of BatchData (destination codes).</summary>
        internal enum BATCH_ACTION_TARGET : short { NONE, AND, OR, NOT, MAX, MIN, MED, LIST1, LIST2, LIST3, LIST4, REF }

        /// <summary>Actions of the GCMS batch (source codes).</summary>
        internal enum ACTION_ACTION : short { BYMETHOD, SHUTDOWN, BATCHSTOP, DELETE, ADDLINE, STANDBY }

        /// <summary>Actions of BatchData (destination codes).</summary>
        internal enum BatchActionAction : short { NONE, BYMETHOD, SHUTDOWN, BATCHSTOP, DELETE, ADD_LINE, STANDBY }

        /// <summary>Bits of aia_conv_mode.</summary>
        internal enum AIA_CONV_OPTION : short { AIA_CONV_WITH_PEAKTABLE = 1, AIA_CONV_WITH_QUANTTABLE = 2 }

        /// <summary>Items of the automatic file name.</summary>
        internal enum AUTOFILENAME_ITEMLIST : byte { AFI_NOT_USED, AFI_SAMPLENAME, AFI_SAMPLEID, AFI_SAMPLENAME2, AFI_POSITION, AFI_VIAL_POS }
    }
}
