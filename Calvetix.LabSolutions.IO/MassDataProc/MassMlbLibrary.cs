/*
 * Wraps one MSDBLibSrchAgent and forwards every call to it, so this class adds no search logic of
 * its own. Callers run similarity search, spectrum-table lookup and single-spectrum loading
 * through that same agent, and Dispose releases it.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// LC/MS用 MultiLibrary操作用のクラスです。
    /// </summary>
    class MassMlbLibrary
    {
        /// <summary>
        /// MLBのスペクトルの強度スケーリング因子です。
        /// </summary>
        internal static readonly int MLB_INTENSITY_NORM = 10000000;
        /// <summary>
        /// Created with each instance and shared by all of its methods.
        /// </summary>
        private MSDBLibSrchAgent _mlbSrchAgent = new MSDBLibSrchAgent();

        /// <summary>
        /// 検索エージェントのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Releases the agent but leaves the field set, so any later call still reaches the
            // same agent.
            _mlbSrchAgent.Dispose();
        }

        /// <summary>
        /// マルチライブラリ検索を行います。
        /// </summary>
        /// <param name="mlbHitList">検索結果の出力リストです。</param>
        /// <param name="mlbFileList">検索対象のマルチライブラリファイルの情報リストです。</param>
        /// <param name="massSpecList">検索対象spの情報リストです。</param>
        /// <param name="mlbParam">検索パラメータの入力クラスです。</param>
        /// <returns>処理結果です。</returns>
        internal IoModuleResult SimilaritySearch(out List<MassMlbSIList> mlbHitList,
                                                 MassMlbParam mlbParam, List<MassMlbFile> mlbFileList, List<MassSpectrumObject> massSpecList)
        {
            // Passes all inputs and the out list straight through, and returns the agent's result
            // code unchanged.
            return _mlbSrchAgent.SimilaritySearch(out mlbHitList, mlbParam, mlbFileList, massSpecList);
        }

        /// <summary>
        /// Takes a hit list of the type that SimilaritySearch fills, together with the library file
        /// list.
        /// </summary>
        internal IoModuleResult GetSpectrumTable(List<MassMlbSIList> mlbHitList, List<MassMlbFile> mlbFileList)
        {
            return _mlbSrchAgent.GetSpectrumTable(mlbHitList, mlbFileList);
        }

        internal IoModuleResult LoadSpecMlb(out MassSpectrumObject msSpec, uint spID)
        {
            msSpec = null;
            return _mlbSrchAgent.LoadSpecMlb(out msSpec, spID);
        }
    }
}
