/*
 * Abstract base for storage objects that carry method-file properties. It builds on LssStgObject
 * and declares the operations one implementation provides: regenerating the three update GUIDs,
 * exposing the file property interface or a copy of its tag, switching between method-file and
 * data-file stream names, and copying property streams between objects.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// 対象ファイルのメソッドファイルのファイルプロパティを保持する基本クラス
    /// </summary>
    public abstract class MethodFilePropertyObject : LssStgObject
    {
        /// <summary>
        /// 装置条件変更時の更新識別ID(GUID)を新規に作成する
        /// </summary>
        internal abstract IoModuleResult NewGuidInstumentParamUpdateID();

        /// <summary>
        /// 解析パラメータ情報変更時の更新識別ID(GUID)を新規に作成する
        /// </summary>
        internal abstract IoModuleResult NewGuidAnalysisParamUpdateID();

        /// <summary>
        /// 検量線情報変更時の更新識別ID(GUID)を新規に作成する
        /// </summary>
        internal abstract IoModuleResult NewGuidCalCurveParamUpdateID();

        /// <summary>
        /// ファイルプロパティのインターフェースを取得する
        /// </summary>
        /// <returns>ファイルプロパティインターフェースへのポインタ(インスタンスが取得できない場合は NULL)</returns>
        internal abstract Calvetix.LabSolutions.IO.FileProperty.IFileProperty GetFilePropertyInterface();

        /// <summary>
        /// 参照するメソッドファイルプロパティのストリームを切り替える
        /// </summary>
        /// <param name="isDataFile">データファイルのメソッドファイル情報を参照する場合 true</param>
        /// <remarks>データファイルのメソッドファイル情報を参照する場合と
        /// 通常(メソッドファイル)のメソッドファイル情報を参照する場合で、参照するストリームを切り替えるために使用する</remarks>
        internal abstract void SwitchTargetStream(Boolean isDataFile);

        /// <summary>
        /// メソッドファイルプロパティ情報管理を取得する
        /// </summary>
        /// <returns>メソッドファイルプロパティ情報管理のインスタンスのクローン(インスタンスが取得できない場合は NULL)</returns>
        internal abstract FilePropTagObject GetMethodFilePropTag();

        /// <summary>
        /// In the Lcms implementation, this copies streams from methodFilePropertyObj into this
        /// object's storage and returns S_FALSE when the source has no property stream.
        /// </summary>
        internal abstract IoModuleResult SetFilePropertyStream(MethodFilePropertyObject methodFilePropertyObj, Boolean isNeededFileComment);

        /// <summary>
        /// The returned stream is closed by the caller through CloseStream on the same object.
        /// </summary>
        internal abstract IStream GetFilePropertyStream();
    }
}
