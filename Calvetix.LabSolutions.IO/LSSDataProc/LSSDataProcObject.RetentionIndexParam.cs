using System;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;

// ----------------------------------------------------------------------
// CLASS NAME
//
// LSSDataProcObject TCH03
/// <summary>
/// <para> summary     : LSSDataProcObject RetIndex パラメータを定義します。</para>
/// </summary>
// ----------------------------------------------------------------------
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        public partial class Detector
        {
            public LSSRetentionIndexParam RetentionIndexParam
            {
                get
                {
                    // A new empty parameter is returned when there is no detector proc or
                    // serializer, so callers never receive null.
                    LSSRetentionIndexParam retentionIndexParam = new LSSRetentionIndexParam();
                    var detectorProc = this.GetDetectorProc();
                    if (detectorProc?._retentionIndexParamSerializer != null)
                    {
                        // Load(false) reads the stream once; later calls return the cached object.
                        detectorProc._retentionIndexParamSerializer.Load(false);
                        retentionIndexParam = detectorProc._retentionIndexParamSerializer.RetentionIndexParam;
                    }

                    return retentionIndexParam;
                }

                set
                {
                    var detectorProc = this.GetDetectorProc();
                    if (detectorProc?._retentionIndexParamSerializer != null)
                    {
                        detectorProc._retentionIndexParamSerializer.Load(false);

                        // Compare is used as a changed flag: a true result marks the serializer as
                        // modified, so the stream is written on save. The cached object given back
                        // may have been edited, so it counts as changed, and a pending change is
                        // never cleared here.
                        bool isModified = ReferenceEquals(detectorProc._retentionIndexParamSerializer.RetentionIndexParam, value)
                            || detectorProc._retentionIndexParamSerializer.RetentionIndexParam.Compare(value);

                        // The incoming object is stored as is, without a copy, so later edits by
                        // the caller reach the serializer.
                        detectorProc._retentionIndexParamSerializer.RetentionIndexParam = value;
                        detectorProc._retentionIndexParamSerializer.IsModified |= isModified;
                    }
                }
            }

            private void InitializeRetentionIndexParamSerializer()
            {
                _retentionIndexParamSerializer = new RetentionIndexParamSerializer(this, STMN_LSS_RETENTIONINDEXPARAM);
                this.RegisterStreamSerializer(_retentionIndexParamSerializer);
            }

            /// <summary>
            /// Retention Index Paramの設定
            /// </summary>
            /// <param name="retIndexParam"></param>
            internal void SetRetentionIndexParamToDataFile(LSSRetentionIndexParam retIndexParam)
            {
                // Load(true) reads this detector's own stream; the property accessors instead call
                // Load(false).
                _retentionIndexParamSerializer.Load(true);

                // A copy is stored only when Compare reports a difference, so an unchanged value
                // leaves the stream unmodified.
                if (_retentionIndexParamSerializer.RetentionIndexParam.Compare(retIndexParam)) //エラー処理はRetentionIndexParam.Compareで行っています。
                {
                    _retentionIndexParamSerializer.RetentionIndexParam = retIndexParam.ShallowCopy();
                    _retentionIndexParamSerializer.IsModified = true;
                }
            }
        }
    }
}
