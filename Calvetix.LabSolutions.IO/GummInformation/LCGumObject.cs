/*
 * Sets the inherited LSSGumObject fields to the LC storage name "CalvetixLC.1" and to a current
 * and an older name for each of the method and config streams. The class has no other members, so
 * all of its reading behavior is inherited.
 */
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// LCGuum のラッパクラス
    /// </summary>
    internal class LCGumObject : LSSGumObject
    {
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LCGumObject()
        {
            _storageName = "CalvetixLC.1";

            _methodStreamName = "GUC.1.METHOD";
            _methodStreamNameOld = "CalvetixLC_MET";

            _configStreamName = "GUC.1.CONFIG";
            _configStreamNameOld = "CalvetixLC_CFG";
        }
        #endregion
    }
}
