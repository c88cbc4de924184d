/*
 * Gives read and write access to the delay-time data kept in one stream of an LSS storage, through
 * a DelayTimeMngObject that holds the values in memory. Every getter and setter first calls
 * LoadLSSDelayTime, which reads the stream on demand and returns at once after the manager reports
 * IsLoading. SetDelayTime copies new values into the held instance and raises the modified flag.
 * SaveProc writes the stream back only while that flag is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;
#pragma warning disable CS0436 // type conflicts names
namespace Calvetix.LabSolutions.IO.LSSDataLoadFormat
{
    /// <summary>
    /// LSS Data Load Format Object Class
    /// LSSファイルのStorage[HS_LSSDataLoadFormat]にアクセスするクラス
    /// LssStgObjectクラスを継承しています。
    /// </summary>
    #region "class LSSDataLoadFormatObject"
    internal class LSSDataLoadFormatObject : LssStgObject
    {
        /* 以下、内部で使われます。 */
        private const string STGN_LSSDATALOADFORMAT = "LSS Data Load Format";
        /// <summary>
        /// Stream name used both for reading in LoadLSSDelayTime and for writing in SaveProc; the
        /// trailing space is part of the name.
        /// </summary>
        private const string STMN_LSS_DELAYTIME = "DelayTime "; // Delay Stream Name


        private DelayTimeMngObject? _delayTimeMngObject;
        /// <summary>
        /// Set only by SetDelayTime after a successful copy; SaveProc skips writing while it is
        /// false.
        /// </summary>
        private bool _isModified;
        internal override bool IsModified { get { return this._isModified; } }

        internal override bool IsReadable()
        {
            // Delegates to the manager, which the constructor always creates.
            return this._delayTimeMngObject!.IsReadable();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LSSDataLoadFormatObject() : base()
        {
            // Names the storage this object reads and writes.
            this._myStorageName = STGN_LSSDATALOADFORMAT;
            this._delayTimeMngObject = new DelayTimeMngObject();
        }

        /// <summary>
        /// delaytime CoIOModule 
        /// get/set で使用
        /// </summary>
        private IoModuleResult LoadLSSDelayTime(bool loadFlg = true)
        {
            // Once the manager reports IsLoading the stream is not read again, so repeated gets
            // and sets work on the values already held.
            if (this._delayTimeMngObject!.IsLoading) return IoModuleResult.S_OK;

            if (loadFlg == false) // 初期化したいだけの場合はここをとおる。
            {
                // Only allocates the parameter block; nothing is read from storage on this path.
                return this._delayTimeMngObject.AllocDelayTimeParam();
            }

            IoModuleResult ret;
            IStream? iStream;
            ret = GetStream(STMN_LSS_DELAYTIME, out iStream);
            if (Tool.Succeeded(ret))
            {
                ret = this._delayTimeMngObject.LoadLSSDelayTime(iStream!);
            }
            // The stream is closed whether or not the read succeeded.
            this.CloseStream(iStream!);
            iStream = null;

            return ret;
        }

        public IoModuleResult GetCalculatedDelaytime(out int delayTime, DetectorNumber detId)
        {
            // Set before loading so callers get 0 when the load fails.
            delayTime = 0;
            IoModuleResult ret = this.LoadLSSDelayTime();
            if (Tool.Succeeded(ret))
            {
                ret = this._delayTimeMngObject!.GetCalculatedDelaytime(out delayTime, detId);
            }
            return ret;
        }

        /// <summary>
        /// データの内容を別のオブジェクトにコピーします。
        /// </summary>
        /// <param name="fromObj"></param>
        /// <returns></returns>
        /// ＜継承元＞
        internal override IoModuleResult CopyObject(LssStgObject fromObj, bool isResetModifiedFlag, bool isNotCopyResult = false)
        { // so far not support delayReuslt
            if (fromObj == null) return IoModuleResult.E_INVALIDARG;

            // The cast requires fromObj to be an LSSDataLoadFormatObject; any other LssStgObject
            // throws InvalidCastException. Reading the source this way also loads its stream if
            // needed.
            LssDelayTime? fromData = ((LSSDataLoadFormatObject)fromObj).GetDelayTimeRef();
            if (fromData == null) return IoModuleResult.E_FAIL;

            // SetDelayTime copies the values into this object's own instance and marks it
            // modified, so the copy is written on the next SaveProc.
            IoModuleResult ret = this.SetDelayTime(fromData);
            _ = Tool.Failed(ret);

            return ret;
        }

        internal LssDelayTime? GetDelayTimeRef()
        {
            LssDelayTime? ret = null;
            IoModuleResult locret = this.LoadLSSDelayTime();
            // Returns null if either the load or the manager lookup fails.
            if (Tool.Succeeded(locret) && Tool.Succeeded(this._delayTimeMngObject!.GetDelayTimeRef(out LssDelayTime? outVal)))
            {
                ret = outVal;
            }
            return ret;
        }

        internal IoModuleResult SetDelayTime(LssDelayTime delayTime)
        {
            if (delayTime == null) return IoModuleResult.E_INVALIDARG;

            IoModuleResult ret = this.LoadLSSDelayTime();

            LssDelayTime? val = null;
            if (Tool.Succeeded(ret))
            {
                ret = this._delayTimeMngObject!.GetDelayTimeRef(out val);
            }
            if (Tool.Succeeded(ret) && val != null)
            {
                // Values are copied into the instance the manager holds, so later changes to the
                // caller's delayTime do not reach this object.
                delayTime.CopyTo(val);
                this._isModified = true;
            }
            return ret;
        }

        internal override IoModuleResult SaveProc()
        {
            // Nothing is written unless SetDelayTime has changed the data.
            if (!this.IsModified) return IoModuleResult.S_OK;

            IoModuleResult ret;

            // save DelayTime
            IStream? iStream;
            ret = GetStreamSave(STMN_LSS_DELAYTIME, out iStream);
            ret.IfFailedLogError("Failed to get stream.");
            // Both failures are logged; a failed open returns before any write is attempted.
            if (Tool.Failed(ret)) return ret;

            ret = this._delayTimeMngObject!.SaveDelayTime(iStream!);
            ret.IfFailedLogError("Failed to save delay time.");
            this.CloseStream(iStream!);

            return ret;
        }
    }
    #endregion
}
