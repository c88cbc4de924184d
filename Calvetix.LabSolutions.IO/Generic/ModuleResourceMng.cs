/*
 * Serves localized strings by numeric ID from a cache built out of the assembly's resource set for
 * the current UI culture. Callers get the single instance from GetInstance and call GetString. The
 * first call, or any call made after the thread's UI culture name changes, rebuilds the whole
 * dictionary through LoadResource. Reset drops the cache and culture name so that the next
 * GetString reloads. Every cache read and write runs under one static lock object, which
 * GetInstance also uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal class ModuleResourceMng
    {
        private static ModuleResourceMng _mng = null;
        private static object _myLock = new object();
        /// <summary>
        /// Dictionaryオブジェクト
        /// </summary>
        private Dictionary<uint, string> _dicResource;
        /// <summary>
        /// カルチャ名
        /// </summary>
        private string _cultureName = string.Empty;
        #region コンストラクタ
       private ModuleResourceMng()
        {
            
        }
#endregion

        #region メソッド
        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns></returns>
        internal static ModuleResourceMng GetInstance()
        {
            if (ModuleResourceMng._mng == null)
            {
                lock (ModuleResourceMng._myLock)
                    ModuleResourceMng._mng = new ModuleResourceMng();
            }
            return ModuleResourceMng._mng;
        }

        /// <summary>
        /// リソースファイルをロードしてDictionaryにキャシュする
        /// </summary>
        private void LoadResource()
        {
            // Monitor locks are reentrant, so entering this lock again from inside GetString's
            // lock on the same object does not block.
            lock (ModuleResourceMng._myLock)
            {
                this._dicResource = new Dictionary<uint, string>();

                // リソースファイルをロードして、Dictionary配列にキャシュする
                System.Collections.IDictionaryEnumerator itr
                    = Properties.Resources.ResourceManager.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, true).GetEnumerator();
                while (itr.MoveNext())
                {
                    // キーを数値へ変換して、
                    DictionaryEntry de = (DictionaryEntry)itr.Current;
                    // Each resource value string is turned into a numeric key by Tool.RCtoID and
                    // into its text by Tool.RCtoSTR, and resource names are ignored.
                    // Dictionary.Add throws if two values yield the same key.
                    _dicResource.Add(Tool.RCtoID((string)de.Value), Tool.RCtoSTR((string)de.Value));            
                }
 
                // The culture name is recorded so that GetString can detect a later UI culture
                // switch and rebuild.
                this._cultureName = Thread.CurrentThread.CurrentUICulture.Name;

            }
        }

        /// <summary>
        /// リソース文字列を取得する
        /// リソースが保持されていない場合は空の文字列を返します
        /// </summary>
        /// <param name="resId"></param>
        /// <returns></returns>
        internal string GetString(uint resId)
        {
            string strResourceString = string.Empty;
            lock (ModuleResourceMng._myLock)
            {
                // 初回要求時にリソースファイルからDictionary配列にキャッシュを作る
                if ((this._dicResource == null) ||
                    (this._cultureName.CompareTo(Thread.CurrentThread.CurrentUICulture.Name) != 0))
                {
                    LoadResource();
                }

                if (this._dicResource.TryGetValue(resId, out strResourceString) == false)
                {
                    // TryGetValue leaves null in the out value on a miss, so this restores the
                    // empty-string result for an unknown ID.
                    strResourceString = string.Empty;
                }
            }

            return strResourceString;
        }

        /// <summary>
        /// リソースデータを破棄する
        /// </summary>
        internal void Reset()
        {
            lock (ModuleResourceMng._myLock)
            {
                // A null dictionary on its own forces the next GetString to reload, whatever the
                // culture.
                this._dicResource = null;
                this._cultureName = string.Empty;
            }
        }
        #endregion
    }

}
