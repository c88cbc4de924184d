namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>変更状態を取得/変更できるインターフェイス</summary>
    internal interface IModifiedState
    {
        /// <summary>オブジェクトの内容が変更されているか？</summary>
        bool IsModified { get; set; }
    }
}
