using System;
using System.Runtime.InteropServices;

namespace BellaVia.CxT.Lc
{
  /// <summary>Implementation of interface IAnalysisFactory.</summary>
  [Guid("FA5CC7E7-D659-49f7-B771-7A137B8BCA63")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class AnalysisFactory : Interfaces.IAnalysisFactory
  {
    /// <summary>
    /// Opens an analysis.
    /// </summary>
    /// <param name="path">The path to the *.lcd sample file to be opened.</param>
    /// <returns>An instance of the IAnalysis interface.</returns>
    public Interfaces.IAnalysis Open(string path)
    {
      // The reader's analysis object is created first and then wrapped, so an exception from
      // opening the path reaches the caller without a wrapper being built.
      return new BellaVia.CxT.Lc.Analysis(Factory.CXtLCFactory.CreateAnalysis(path));
    }
  }
}
