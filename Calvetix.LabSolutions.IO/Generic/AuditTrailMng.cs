/*
 * Keeps the audit trail of one file in memory: the version tables read from the trail stream, the
 * audit property object, and one pending table of new entries waiting to be saved. LoadAuditTrail
 * fills the table list and sets CurrentVersion, AddContents stages entries, a derived class writes
 * them through SaveAuditTrail, and SaveCompleted drops all of this state so the next load starts
 * fresh. The two GetAuditTrailLog overloads turn either the stored tables or a pending list into
 * an XML log. In that log each entry's title is built from resource strings looked up by its
 * group, section and parameter numbers. Reading entry bodies and reading or writing the property
 * stream are left to the derived class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Linq;
using System.Threading;

namespace Calvetix.LabSolutions.IO.Generic
{
    abstract class AuditTrailMng
    {
        /// <summary>
        /// Version tables read by LoadAuditTrail; null until then and again after SaveCompleted or
        /// ClearAuditTrailTable, which is exactly what IsLoading reports.
        /// </summary>
        private List<AuditTrailTable> _auditTableList;
        /// <summary>
        /// Created by the derived class's LoadAuditTrailProperty; while it is null, IsModified
        /// ignores it and SaveCompleted skips clearing its flag.
        /// </summary>
        protected AuditTrailProrpety _auditTrailProperty;
        /// <summary>
        /// Entries staged by AddContents for the next save; while non-null, IsModified is true,
        /// until SaveCompleted sets it back to null.
        /// </summary>
        protected AuditTrailTable _addTable;

        /// <summary>
        /// The derived class creates _auditTrailProperty here, which IsLoadingProperty then reports
        /// as loaded.
        /// </summary>
        internal abstract IoModuleResult LoadAuditTrailProperty(System.Runtime.InteropServices.ComTypes.IStream stream);
        internal abstract IoModuleResult SaveAuditTrailProperty(System.Runtime.InteropServices.ComTypes.IStream stream);
        /// <summary>
        /// Writes the pending table to the three streams; the base class only stages the table and
        /// never writes it itself.
        /// </summary>
        internal abstract IoModuleResult SaveAuditTrail(System.Runtime.InteropServices.ComTypes.IStream streamTrail,
                                                        System.Runtime.InteropServices.ComTypes.IStream streamContents,
                                                        System.Runtime.InteropServices.ComTypes.IStream streamComment);
        /// <summary>
        /// Fills contentsList with the entries of one version table, read from the contents and
        /// comment streams at the offsets and lengths that table records.
        /// </summary>
        internal abstract IoModuleResult GetAuditTrailContentsList(System.Runtime.InteropServices.ComTypes.IStream streamContents,
                                                        System.Runtime.InteropServices.ComTypes.IStream streamComment,
                                                        AuditTrailTable table,
                                                        List<AuditTrailContents> contentsList);    // OUT

        /// <summary>
        /// One more than the number of version tables found by LoadAuditTrail, so it is the number
        /// the next saved version gets; a trail holding 2 tables gives 3, and it is 0 when nothing
        /// was loaded or after a reset.
        /// </summary>
        public int CurrentVersion { get; private set; }
        /// <summary>
        /// 変更フラグ
        /// </summary>
        internal bool IsModified
        {
            get
            {
                // Unmodified only when no table is pending and the property object is either
                // missing or reports no change; any other combination counts as modified.
                if (this._addTable == null)
                {
                    if (this._auditTrailProperty == null || this._auditTrailProperty.IsModified == false)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// 監査証跡テーブルのロード完了判定
        /// </summary>
        internal bool IsLoading
        {
            get
            {
                if (this._auditTableList == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 監査証跡プロパティのロード完了判定
        /// </summary>
        internal bool IsLoadingProperty
        {
            get
            {
                if (this._auditTrailProperty == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// AuditTrailMngクラスのデフォルトコンストラクタ
        /// </summary>
        internal AuditTrailMng()
        {

        }

        /// <summary>
        /// 監査証跡テーブルをロード
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadAuditTrail(System.Runtime.InteropServices.ComTypes.IStream stream)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Any earlier list is replaced, so a reload never mixes tables; with a null stream the
            // list stays empty and CurrentVersion stays 0, yet IsLoading becomes true.
            this._auditTableList = new List<AuditTrailTable>();
            this.CurrentVersion = 0;

            if (stream != null)
            {
                try
                {
                    // Trail layout: a leading Int32 count, then per table a 72-byte record made of
                    // the file time as two Int32 halves, a 32-byte user name, four UInt32 offsets
                    // and lengths, and 16 reserved bytes.
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        int streamCount = reader.ReadInt32();
                        // Set before any record is read, so it reflects the stored count even if a
                        // later record cannot be read.
                        this.CurrentVersion = streamCount + 1;
                        for (int i = 0; i < streamCount; i++)
                        {
                            AuditTrailTable table = new AuditTrailTable();
                            int low = reader.ReadInt32();
                            int high = reader.ReadInt32();

                            table.UpdateTime = Tool.FileTimeToDateTime(low, high);
                            table.UserName = Tool.BytesToString(reader.ReadBytes(32));
                            table.ContentsPos = reader.ReadUInt32();
                            table.ContentsLength = reader.ReadUInt32();
                            table.CommentPos = reader.ReadUInt32();
                            table.CommentLength = reader.ReadUInt32();
                            // Skips the reserved tail so the next record is read from its own
                            // start.
                            reader.ReadBytes(16);

                            this._auditTableList.Add(table);
                        }
                    }
                    result = IoModuleResult.S_OK;
                }
                catch
                {                    
                }
            }

            return result;
        }

        /// <summary>
        /// 監査証跡プロパティの参照を返す
        /// </summary>
        /// <returns></returns>
        internal AuditTrailProrpety GetAuditTrailPropertyRef()
        {
            return this._auditTrailProperty;
        }

        /// <summary>
        /// 変更履歴をテーブルに追加
        /// </summary>
        /// <param name="auditTrailList"></param>
        /// <returns></returns>
        internal IoModuleResult AddContents(List<AuditTrailContents> auditTrailList)
        {
            // Replaces any earlier pending table, so only the last call before a save is written;
            // time and user name are taken at this call, not at save time.
            this._addTable = new AuditTrailTable();
            this._addTable.UserName = GetUserName();
            this._addTable.UpdateTime = DateTime.Now;

            for (int i = 0; i < auditTrailList.Count; i++)
            {
                // Each entry is cloned so later edits to the caller's objects do not change what
                // will be saved.
                this._addTable.AuditTrailContensList.Add(auditTrailList[i].Clone());
            }

            return IoModuleResult.S_OK;
        }

        private string GetUserName()
        {
            // The name comes from the shared UserObject instance as it is at the time of the call.
            UserObject userObj = UserObject.GetInstance();
            return userObj.UserName;
        }

        protected int GetAuditTrailStreamCount(System.Runtime.InteropServices.ComTypes.IStream stream)
        {
            int count = 0;

            try
            {
                // Origin 0 is the stream start, so the read begins at the leading count whatever
                // the current position was; any exception leaves the result at 0.
                stream.Seek(0, 0, IntPtr.Zero); // 先頭から読み込む
                count = CompoundFile.Read(stream);
            }
            catch
            {
            }

            return count;
        }

        /// <summary>
        /// 監査証跡テーブルを初期化
        /// 変更内容がファイルに反映されたら（保存を行ったら）、呼び出す。
        /// </summary>
        /// <returns>処理結果。常にS_OK</returns>
        internal IoModuleResult SaveCompleted()
        {
            // Afterwards IsLoading and IsModified are false and CurrentVersion is 0, so
            // LoadAuditTrail must run again before the stored-table GetAuditTrailLog is used.
            this._auditTableList = null;
            this.CurrentVersion = 0;
            this._addTable = null;
            if (this._auditTrailProperty != null)
            {
                this._auditTrailProperty.ClearModifiedFlag();
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 証跡履歴の文字列を取得
        /// </summary>
        /// <param name="streamContents"></param>
        /// <param name="xmlLog"></param>
        /// <returns></returns>
        internal IoModuleResult GetAuditTrailLog(IStream streamContents, IStream streamComment, out string xmlLog)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            int count = 0;
            List<AuditTrailContents> contentsList;
            StringBuilder sb = new StringBuilder();
            XElement trailLog = new XElement("AuditTrailLog", new XAttribute("Version", "1.0"));

            // Needs LoadAuditTrail to have run first, since a null list throws here; tables are
            // numbered from 1 in the order they were stored.
            foreach (AuditTrailTable table in this._auditTableList)
            {
                count++;
                XElement xmlTable = new XElement("Version", new XAttribute("no", count.ToString()));
                xmlTable.Add(new XElement("DateTime", GetDateTime(table.UpdateTime)));
                xmlTable.Add(new XElement("UserName", table.UserName));

                contentsList = new List<AuditTrailContents>();
                // result is reassigned for every table, so the returned value is the one from the
                // last table processed.
                result = GetAuditTrailContentsList(streamContents, streamComment, table, contentsList);
                if (Tool.Succeeded(result))
                {
                    ModuleResourceMng mng = ModuleResourceMng.GetInstance();
                    foreach (AuditTrailContents contens in contentsList)
                    {
                        XElement xmlContents = new XElement("Modified");
                        sb.Clear();
                        // The title joins the resource strings for the group, section and
                        // parameter numbers with single spaces.
                        sb.Append(mng.GetString(contens.GroupNo));
                        sb.Append(" ");
                        sb.Append(mng.GetString(contens.SectionNo));
                        sb.Append(" ");
                        sb.Append(mng.GetString(contens.ParamNo));

                        xmlContents.Add(new XElement("Title", sb.ToString()));
                        xmlContents.Add(new XElement("Contents", contens.Contents));
                        xmlContents.Add(new XElement("Reasons", contens.Reason));

                        xmlTable.Add(xmlContents);
                     }
                }

                // A failed table is still appended, without entries, before the loop stops; the
                // whole XML is then discarded and xmlLog becomes empty.
                trailLog.Add(xmlTable);
                if (Tool.Failed(result))
                {
                    break;
                }
            }

            if (Tool.Succeeded(result))
            {
                XDocument doc = new XDocument(trailLog);
                xmlLog = doc.ToString();
            }
            else
            {
                xmlLog = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// 証跡履歴の文字列を取得
        /// </summary>
        /// <param name="contentsList"></param>
        /// <param name="xmlLog"></param>
        /// <returns></returns>
        internal IoModuleResult GetAuditTrailLog(List<AuditTrailContents> contentsList, int curver, out string xmlLog)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            XElement trailLog = new XElement("AuditTrailLog", new XAttribute("Version", "1.0"));
            XDocument doc;

            // An empty list yields only the root element with its Version attribute and S_OK;
            // otherwise one Version element numbered curver is stamped with the current time and
            // user.
            if (contentsList.Count > 0)
            {
                XElement xmlTable = new XElement("Version", new XAttribute("no", curver.ToString()));
                xmlTable.Add(new XElement("DateTime", GetDateTime(DateTime.Now)));
                xmlTable.Add(new XElement("UserName", GetUserName()));

                StringBuilder sb = new StringBuilder();
                ModuleResourceMng mng = ModuleResourceMng.GetInstance();

                foreach (AuditTrailContents contens in contentsList)
                {
                    XElement xmlContents = new XElement("Modified");
                    sb.Clear();
                    sb.Append(mng.GetString(contens.GroupNo));
                    sb.Append(" ");
                    sb.Append(mng.GetString(contens.SectionNo));
                    sb.Append(" ");
                    sb.Append(mng.GetString(contens.ParamNo));

                    xmlContents.Add(new XElement("Title", sb.ToString()));
                    xmlContents.Add(new XElement("Contents", contens.Contents));
                    xmlContents.Add(new XElement("Reasons", contens.Reason));

                    xmlTable.Add(xmlContents);
                }
                trailLog.Add(xmlTable);
            }

            doc = new XDocument(trailLog);
            xmlLog = doc.ToString();
            return result;
        }

        /// <summary>
        /// 監査証跡のテーブルを消去する(読込中など失敗した場合に使用する)
        /// </summary>
        internal void ClearAuditTrailTable()
        {
            // Unlike SaveCompleted, this leaves the pending table and the property's modified flag
            // untouched.
            this._auditTableList = null;
            this.CurrentVersion = 0;
        }

        private string GetDateTime(DateTime dt)
        {
            // Short date pattern of the current thread's culture, then a space and a 24-hour time
            // with seconds.
            return dt.ToString("d", Thread.CurrentThread.CurrentCulture) + dt.ToString(" HH:mm:ss");
        }

        /// <summary>
        /// バージョン番号を更新する
        /// </summary>
        public void UpdateCurrentVersion()
        {
            // Only the in-memory number changes; nothing is written to any stream.
            var current_vesion = this.CurrentVersion;
            current_vesion += 1;
            this.CurrentVersion = current_vesion;
        }
        /// <summary>
        /// バージョン番号を新規でファイルを開いた場合の初期値に戻す
        /// </summary>
        public void ResetCurrentVersion()
        {
            this.CurrentVersion = 0;
        }
    }
}
