/*
 * Stores a connected method object in a processing file's storage, named by a management number,
 * and exports it back out to a file. Saving writes the method to a temporary ".iproc" file, reads
 * that file's bytes and writes them into a single stream in the storage. ExportMethod reads that
 * stream and writes the bytes to the given path. ConnectMethodObject must come before SaveProc,
 * because the temporary file is filled by copying every parameter from the connected object. An
 * object built with isAdd true creates its storage on the next save, and SaveCompleted clears that
 * flag so later saves skip creation.
 */
using System.IO;

namespace Calvetix.LabSolutions.IO.ProcFile
{
	/// <summary>
	/// メソッドオブジェクトを格納するストレージを管理する。
	/// </summary>
	class ProcFileMethodObject : Calvetix.LabSolutions.IO.Generic.LssStgObject
	{
		private const string STGN_PROCFILEMETHOD = "Processing File Method_";
		private const string STMN_PROCFILEMETHODINFO = "MethodObject Information";
		int _managementNo;
		Method.MethodObject _methodObj;
		bool _isAdd;
		public ProcFileMethodObject(int managementNo,bool isAdd)
		{
			// For example, management number 3 gives the storage name "Processing File Method_3",
			// so each management number maps to its own storage.
			_myStorageName = STGN_PROCFILEMETHOD + managementNo.ToString();
			_managementNo = managementNo;
			_isAdd = isAdd;
		}
		~ProcFileMethodObject()
		{
		}
		internal override Generic.IoModuleResult SaveProc()
		{
			Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
			byte[] methodByteData = null;
			string temporaryFilePath = null;

			//まだプロックファイル内になければ
			if (_isAdd)
			{
				//メソッドストレージを作成
				Generic.IStorage stg = _fileObj.GetStorage(_myStorageName, true);
				_fileObj.CloseStorage(stg);
				stg = null;
			}

			//一時ファイルパスを取得
			temporaryFilePath = Path.GetTempFileName();

			//アプリケーションのメソッドから一時ファイルの作成
			if (Generic.Tool.Succeeded(result))
			{
				// The file is renamed inside this call, so the ref argument makes the later read
				// and the delete use the renamed ".iproc" path.
				result = SaveAsTemporaryMethodFile(ref temporaryFilePath);
			}

			//ファイルからインメモリに移行
			if (Generic.Tool.Succeeded(result))
			{
				// If the temporary file step failed, no bytes are read and nothing is stored, but
				// the temporary file is still deleted below.
				methodByteData = File.ReadAllBytes(temporaryFilePath);
			}

			//メソッドのストレージに保存
			if (Generic.Tool.Succeeded(result) && methodByteData != null)
			{
				result = SaveMethodInfo(methodByteData);
			}

			// This delete runs whether the result is success or failure.
			File.Delete(temporaryFilePath);

			return result;
		}
		/// <summary>
		/// アプリケーションのメソッドから一時メソッドファイルを作成します。
		/// </summary>
		private Generic.IoModuleResult SaveAsTemporaryMethodFile(ref string temporaryFilePath)
		{
            string ext = ".iproc";
			string tempMethodFilePath = Path.ChangeExtension(temporaryFilePath, ext);
			// GetTempFileName has already created an empty file, which is moved rather than
			// copied, so a name such as tmp1A.tmp becomes tmp1A.iproc.
			File.Move(temporaryFilePath, tempMethodFilePath);
			temporaryFilePath = tempMethodFilePath;

			Method.MethodObject methodObj = new Method.MethodObject();
			//メソッド一時ファイルオープン
			Generic.IoModuleResult result = methodObj.OpenNewFile(temporaryFilePath);
			if (Generic.Tool.Failed(result))
			{
				return result;
			}
			//ファイルコピー
			result = methodObj.CopyALLParam(_methodObj);
			if (Generic.Tool.Failed(result))
			{
				return result;
			}

			//メソッド終了処理：名前を付けて保存
			methodObj.IO.LikeSaveAsMethod();
			//戻り値を見ずに閉じる
			methodObj.IO.Close();
			methodObj = null;
			return result;
		}
		/// <summary>
		/// 保存終了処理
		/// </summary>
		internal override Generic.IoModuleResult SaveCompleted()
		{
			//新規プロックファイル格納フラグを下ろす
			_isAdd = false;
			return Generic.IoModuleResult.S_OK;
		}
		/// <summary>
		/// メソッドをファイルオブジェクトに設定する
		/// </summary>
		internal Generic.IoModuleResult ConnectMethodObject(Method.MethodObject methodObject)
		{
			// Only the reference is stored, so SaveProc copies the parameters the object holds at
			// save time, not at connect time.
			_methodObj = methodObject;
			return Generic.IoModuleResult.S_OK;
		}
		/// <summary>
		/// メソッドを外す
		/// </summary>
		internal void DisconnectMethodObject()
		{
			_methodObj = null;
		}
		/// <summary>
		/// メソッド情報をストレージから取得
		/// </summary>
		private Generic.IoModuleResult LoadMethodInfo(out byte[] methodByteData)
		{
			Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
			methodByteData = null;
			//ストリームを取得
			System.Runtime.InteropServices.ComTypes.IStream stm = null;
			result = GetStream(STMN_PROCFILEMETHODINFO, out stm);

			if (Generic.Tool.Succeeded(result))
			{
				// If reading throws, methodByteData stays null while the result stays successful,
				// and ExportMethod then writes no file.
				try
				{
					//メソッド情報をロード
					methodByteData = Generic.CompoundFile.ReadStream(stm);
				}
				catch (System.Exception)
				{
				}
			}
			//ストリームを閉じる
			CloseStream(stm);
			stm = null;
			return result;
		}
		/// <summary>
		/// メソッド情報を格納する
		/// </summary>
		/// <param name="methodByteData"></param>
		private Generic.IoModuleResult SaveMethodInfo(byte[] methodByteData)
		{
			Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
			//ストリームを取得
			System.Runtime.InteropServices.ComTypes.IStream stm = null;
			result = GetStreamSave(STMN_PROCFILEMETHODINFO, out stm);

			if (Generic.Tool.Succeeded(result))
			{
				try
				{
					using (MemoryStream ms = new MemoryStream())
					{
						using (BinaryWriter bw = new BinaryWriter(ms))
						{
							// Writing a byte array adds no length prefix, so the stream holds
							// exactly the method file bytes that LoadMethodInfo later returns.
							bw.Write(methodByteData);
							result = Generic.CompoundFile.WriteStream(stm, ms.ToArray());
						}
					}
				}
				catch (System.Exception)
				{
					// Any exception while building or writing the data is reported as E_FAIL.
					result = Generic.IoModuleResult.E_FAIL;
				}
			}
			//ストリームを閉じる
			CloseStream(stm);
			stm = null;
			return result;
		}
		internal Generic.IoModuleResult ExportMethod(string outMethodFilePath)
		{
			// A null path is rejected before any stream is opened.
			if (outMethodFilePath == null)
			{
				return Generic.IoModuleResult.E_INVALIDARG;
			}
			byte[] methodByteData;
			Generic.IoModuleResult result = LoadMethodInfo(out methodByteData);
			if (Generic.Tool.Succeeded(result) && methodByteData != null)
			{
				File.WriteAllBytes(outMethodFilePath, methodByteData);
			}
            return result;
        }
    }
}
