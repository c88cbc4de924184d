using System;
using System.IO.Compression;
using Calvetix.LabSolutions.IO.Generic;   //For IoModuleResult 

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// Every member returns IoModuleResult, so callers must check the returned result to learn
    /// whether the update succeeded.
    /// </summary>
    interface IFileProperty
    {
        /// <summary>
        /// UUID 場合はを作り直す（ファイルのコピー）
        /// </summary>
        /// <returns></returns>
        IoModuleResult NewGuidUpdateFileID();
        /// <summary>
        /// ファイルの変更回数数を1増やす
        /// </summary>
        /// <returns></returns>
        IoModuleResult CountUpModifiedCount();
        /// <summary>
        /// 変更日を更新する
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        IoModuleResult UpdateModifiedDateTime(DateTime dt);
        /// <summary>
        /// 作成日を更新する
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        IoModuleResult UpdateGeneratedDateTime(DateTime dt);
        /// <summary>
        /// 作成者を更新する
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        IoModuleResult UpdateGeneratedBy(string userName);
        /// <summary>
        /// 更新者を更新する
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        IoModuleResult UpdateModifiedBy(string userName);
        IoModuleResult SetDummyConfig(uint dummyConfig);
    }
}
