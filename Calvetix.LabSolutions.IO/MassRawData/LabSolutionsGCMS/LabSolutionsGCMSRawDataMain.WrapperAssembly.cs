/*
 * Finds and loads the GC/MS raw-data repository assembly beside the executing assembly, then
 * builds objects from it by type name through reflection. LoadWrapperAssembly must run before
 * CreateWrapperClass, which returns E_FAIL while _asm is null. The loaded assembly is kept in _asm
 * and reused by later calls. GetEventCountInSegment fills a SegmentInfo object through m_pStatus
 * and reads its group total.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS {
  /// <summary>
  /// The LabSolutions GCMS Raw Data Wrapper Main
  /// </summary>
  internal partial class LabSolutionsGCMSRawDataMain : IDisposable {

    /// <summary>
    /// Stream を閉じる。
    /// </summary>
    internal void CloseStream(IStream stream) {
      _lssStgObject.CloseStream(stream);
    }

    /// <summary>
    /// Only a missing file is caught and logged, so other load errors propagate; a missing DLL
    /// gives null.
    /// </summary>
    Assembly LoadAssemblyFlat(string searchPath) {
      Assembly asm = null;
      string targetAsmPath = Path.Combine(searchPath, "IoModuleGCMSRawDataRepository.dll");
      try {
        asm = Assembly.LoadFrom(targetAsmPath);
      } catch (FileNotFoundException fne) {
        IoModuleLogger.Verbose(fne.Message);
      }
      return asm;
    }

    Assembly LoadAssemblyFolders(string searchPath) {
      Assembly asm = null;
      // Pointer size picks the x64 or x86 subfolder; any other size leaves the bare folder path,
      // whose load fails and is swallowed, giving null.
      if (8 == IntPtr.Size) {
        searchPath = Path.Combine(searchPath, "x64", "IoModuleGCMSRawDataRepository.dll");
      } else if (4 == IntPtr.Size) {
        searchPath = Path.Combine(searchPath, "x86", "IoModuleGCMSRawDataRepository.dll");
      }
      try {
        asm = Assembly.LoadFrom(searchPath);
      } catch(Exception) {
      }
      return asm;
    }

    /// <summary>
    /// GCMS RAWDATA Wrapper Assembly のロード
    /// </summary>
    internal void LoadWrapperAssembly() {
      // The flat layout is tried before the architecture subfolder, and nothing is reloaded once
      // _asm is set.
      if(null == _asm){
        string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        _asm = LoadAssemblyFlat(exePath);
        if (null == _asm) {
          _asm = LoadAssemblyFolders(exePath);
        }
      }
      if (null == _asm) {
        throw new FileNotFoundException("Loading failed for LabSolutions GC/MS data",
          "IoModuleGCMSRawDataRepository.dll");
      }
    }

    /// <summary>
    /// IoModule Wrapper クラスのオブジェクトを作成する
    /// </summary>
    /// <param name="className"> クラス名</param>
    /// <param name="wrapper">作ったオブジェクトの格納用</param>
    /// <param name="getStm">IStreamオブジェクト</param>
    /// <returns>IoModuleResult.S_OK 作成成功</returns>
    internal IoModuleResult CreateWrapperClass(string className, ref dynamic wrapper, IStream getStm=null) {
      IoModuleResult result = IoModuleResult.E_FAIL;
      if (null != _asm) {
        Type type = _asm.GetType(className);
        // With a stream, the type's constructor that takes it is used.
        if (getStm != null) {
          wrapper = Activator.CreateInstance(type, getStm);
        } else {
          wrapper = Activator.CreateInstance(type);
        }
        result = IoModuleResult.S_OK;
      }
      return result;
    }

    /// <summary>
    /// セグメント内のイベント数を取得する
    /// </summary>
    internal short GetEventCountInSegment(short nSegment) {
      short result = 0;
      // Segments count from 1 to GetSegmentMax(), so nSegment 0 returns 0.
      if (nSegment <= 0 || nSegment > GetSegmentMax()) { // index errorの場合
        return result;
      }
      if (null != m_pStatus) {
        dynamic pSeg = null;
        IoModuleResult ret = CreateWrapperClass("SegmentInfo", ref pSeg);
        if (Tool.Succeeded(ret) && null != pSeg) {
          if (m_pStatus.GetSegmentInfo(nSegment, pSeg)) {
            result = pSeg.nTotalGroup;
          }
          // The wrapper is disposed whether or not GetSegmentInfo succeeded.
          pSeg.Dispose();
        }
      }
      return result;
    }
  }
}
