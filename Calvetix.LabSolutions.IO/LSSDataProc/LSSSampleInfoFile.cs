using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.IO;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// QTAoOi[h(t@C)N
    /// </summary>
    [Serializable]
    public class LSSSampleInfoFile
    {
        #region o[錾
        /// <summary>
        /// Data File FieldɊi[镶̒l
        /// </summary>
        private string _datafile = "";
        /// <summary>
        /// Method File FieldɊi[镶̒l
        /// </summary>
        private string _methodfile = "";
        /// <summary>
        /// Tune File FieldɊi[镶̒l
        /// </summary>
        private string _tunefile = "";
        /// <summary>
        /// Report Format File FieldɊi[镶̒l
        /// </summary>
        private string _repfmtfile = "";
        /// <summary>
        /// Batch File FieldɊi[镶̒l
        /// </summary>
        private string _batchfile = "";
        /// <summary>
        /// "be" File FieldɊi[镶̒l
        /// </summary>
        private string _backfile = "";
        /// <summary>
        /// Org Method File FieldɊi[镶̒l
        /// </summary>
        private string _orgmethodfile = "";
        /// <summary>
        /// Org Batch File FieldɊi[镶̒l
        /// </summary>
        private string _orgbatchfile = "";
        /// <summary>
        /// Org Report Format File FieldɊi[镶̒l
        /// </summary>
        private string _orgrepfmtfile = "";
        /// <summary>
        /// Org be File FieldɊi[镶̒l
        /// </summary>
        private string _orgbackfile = "";
        #endregion

        #region  Org[N
        /// <summary>
        /// Data File FieldɊi[镶
        /// </summary>
        public string DataFile { get => _datafile; internal set => _datafile = value; }

        /// <summary>
        /// Method File FieldɊi[镶
        /// </summary>
        public string MethodFile { get => _methodfile; internal set => _methodfile = value; }

        /// <summary>
        /// Tune File FieldɊi[镶
        /// </summary>
        public string TuneFile { get => _tunefile; internal set => _tunefile = value; }

        /// <summary>
        /// Report Format File FieldɊi[镶
        /// </summary>
        public string RepFmtFile { get => _repfmtfile; internal set => _repfmtfile = value; }

        /// <summary>
        /// Batch File FieldɊi[镶
        /// </summary>
        public string BatchFile { get => _batchfile; internal set => _batchfile = value; }

        /// <summary>
        /// "be" File FieldɊi[镶
        /// </summary>
        public string BackFile { get => _backfile; internal set => _backfile = value; }
        /// <summary>
        /// Org Method File FieldɊi[镶
        /// </summary>
        public string OrgMethodFile { get => _orgmethodfile; internal set => _orgmethodfile = value; }

        /// <summary>
        /// Org Batch File FieldɊi[镶
        /// </summary>
        public string OrgBatchFile { get => _orgbatchfile; internal set => _orgbatchfile = value; }

        /// <summary>
        /// Org Report Format File FieldɊi[镶
        /// </summary>
        public string OrgRepFmtFile { get => _orgrepfmtfile; internal set => _orgrepfmtfile = value; }

        /// <summary>
        /// Org be File FieldɊi[镶
        /// </summary>
        public string OrgBackFile { get => _orgbackfile; internal set => _orgbackfile = value; }
        #endregion

        #region RXgN^
        /// <summary>
        /// f[^Xg\[XRXgN^
        /// </summary>
        public LSSSampleInfoFile() { }
        #endregion

        #region Public \bh

        /// <summary>
        /// CVObN
        /// </summary>
        /// <returns>QTfB[vR[</returns>
        internal LSSSampleInfoFile Clone()
        {
            // The copy is independent because all fields are immutable strings.
            return (LSSSampleInfoFile)this.MemberwiseClone();
        }

        /// <summary>
        /// vp
        /// </summary>
        /// <param name="trg">RsLSSQTfB[hIWFNg</param>
        internal void CopyTo(LSSSampleInfoFile trg)
        {
            // Copies every field directly, skipping the property setters.
            trg._datafile = _datafile;
            trg._methodfile = _methodfile;
            trg._tunefile = _tunefile;
            trg._repfmtfile = _repfmtfile;
            trg._batchfile = _batchfile;
            trg._backfile = _backfile;
            trg._orgmethodfile = _orgmethodfile;
            trg._orgbatchfile = _orgbatchfile;
            trg._orgrepfmtfile = _orgrepfmtfile;
            trg._orgbackfile = _orgbackfile;
        }

        /// <summary>
        /// XgXgameAɉtp
        /// </summary>
        /// <param name="reader">o̓N̓Xg[̃I[v̈ʒu</param>
        internal void StreamInfoToSampleInfoFile(BinaryReader reader)
        {
            // Reads ten consecutive fixed 384-byte fields. The order and sizes must match
            // SampleInfoFileToStreamInfo exactly or every later field will be misread.
            _datafile = Tool.BytesToString(reader.ReadBytes(384));   // Data File
            _methodfile = Tool.BytesToString(reader.ReadBytes(384)); // Method File
            _tunefile = Tool.BytesToString(reader.ReadBytes(384)); // Tune File
            _repfmtfile = Tool.BytesToString(reader.ReadBytes(384)); // Report Format File
            _batchfile = Tool.BytesToString(reader.ReadBytes(384)); // Batch File
            _backfile = Tool.BytesToString(reader.ReadBytes(384)); // "be" File
            _orgmethodfile = Tool.BytesToString(reader.ReadBytes(384));// Org Method File
            _orgbatchfile = Tool.BytesToString(reader.ReadBytes(384)); // Org Batch File
            _orgrepfmtfile = Tool.BytesToString(reader.ReadBytes(384)); // Org Report Format File
            _orgbackfile = Tool.BytesToString(reader.ReadBytes(384)); // Org "be" File
        }

        /// <summary>
        /// tpX[ÑXgX[ܘa
        /// </summary>
        /// <param name="writer">̓X̓Xg[̃I[v̈</param>
        internal void SampleInfoFileToStreamInfo(BinaryWriter writer)
        {
            // Each field is written padded or cut to exactly 384 bytes by Tool.StringToBytes, so
            // the block is always 3840 bytes long.
            writer.Write(Tool.StringToBytes(_datafile, 384)); // Data File
            writer.Write(Tool.StringToBytes(_methodfile, 384)); // Method File
            writer.Write(Tool.StringToBytes(_tunefile, 384)); // Tune File
            writer.Write(Tool.StringToBytes(_repfmtfile, 384)); // Report Format File
            writer.Write(Tool.StringToBytes(_batchfile, 384)); // Batch File
            writer.Write(Tool.StringToBytes(_backfile, 384)); // "be" File
            writer.Write(Tool.StringToBytes(_orgmethodfile, 384)); // Org Method File
            writer.Write(Tool.StringToBytes(_orgbatchfile, 384)); // Org Batch File
            writer.Write(Tool.StringToBytes(_orgrepfmtfile, 384)); // Org Report Format File
            writer.Write(Tool.StringToBytes(_orgbackfile, 384)); // Org "be" File
        }
        #endregion

        /// <summary>
        /// Compares every public property by value. A null property on the other object would throw
        /// at the Equals call.
        /// </summary>
        public override bool Equals(object obj)
        {
            var myself = this;
            var obj_ = obj as LSSSampleInfoFile;
            if (obj_ != null)
            {
                foreach (var p in obj_.GetType().GetProperties())
                {
                    var value1 = p.GetValue(obj_);
                    var value2 = myself.GetType().GetProperty(p.Name).GetValue(this);
                    if (!value1.Equals(value2))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Each string is hashed twice, once as a field and once through its property. Both read
        /// the same value, so the result stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1190593786;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_datafile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_methodfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_tunefile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_repfmtfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_batchfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_backfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_orgmethodfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_orgbatchfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_orgrepfmtfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_orgbackfile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DataFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(MethodFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(TuneFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(RepFmtFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(BatchFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(BackFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OrgMethodFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OrgBatchFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OrgRepFmtFile);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OrgBackFile);
            return hashCode;
        }
    }
}
