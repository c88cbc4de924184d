using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Security;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// Owns the project XML in two directions: a temp file written through an XmlWriter when
    /// saving, and a parsed root node when loading. The two sides are released separately by
    /// ReleaseSaveStorage and ReleaseLoadStorage.
    /// </summary>
    public class InsightStorage
    {
        /// <summary>Holds the flag indicating that the we're loading the DAMLProject flags data only.</summary>
        protected enum LoadDAMLProjectMode
        {
            /// <summary>
            /// Only All triggers checksum verification in LoadDAMLProjectFromFile; the partial
            /// modes load without it.
            /// </summary>
            FlagConditionsOnly = 0,
            HiddenCompoundsOnly,
            All
        }

        protected const string DAMLPFileVersionTag = "version";
        protected const string ChecksumTag = "checksum";
        protected const string FlagsRootTag = "Flags";
        private const string DAMLProjectRootTag = "DAMLP";

        private XmlNode _projectInfoRootNode;
        private XmlWriter _projectInfoXMLWriter;
        private string _projectInfoTempFilePath;
        private FileStream _projectInfoWriteStream;
        private List<AuditTrailContents> _auditTrailList;

        /// <summary>
        /// Created lazily so callers never see null.
        /// </summary>
        internal List<AuditTrailContents> AuditTrailList
        {
            get
            {
                if (_auditTrailList == null)
                {
                    _auditTrailList = new List<AuditTrailContents>();
                }

                return _auditTrailList;
            }
        } 

        protected XmlWriter ProjectWriter
        {
            get
            {
                return _projectInfoXMLWriter;
            }
        }

        /// <summary>
        /// The path of the DAMLP file as it exists on disk.
        /// </summary>
        protected string ProjectFilePath
        {
            get;
            private set;
        }

        /// <summary>
        /// Contains a mapping of data file paths the GCMSDataFiles contains (original path in a DAMLP file on disk) to the current processing path for such files.
        /// </summary>
        protected Dictionary<string, string> AdjustedFilePaths
        {
            get;
            set;
        }

        /// <summary>
        /// This method opens the specified DAMLP file and loads the DAMLProject XML data contained within.
        /// </summary>
        /// <param name="filePath">The path to a specific DAMLProject file</param>
        /// <param name="loadMode">Specifies whether to use a full load or a partial load into memory.</param>
        protected bool LoadDAMLProjectFromFile(string filePath, LoadDAMLProjectMode loadMode)
        {
            bool loadingFullProject = loadMode == LoadDAMLProjectMode.All;

            string damlProjectXML = null;
            string damlProjectXMLChecksum = null;
            try
            {
                // The checksum is computed over the raw bytes after the root start tag, not over
                // the decoded string. The stream is repositioned after ReadToEnd for that reason.
                using (StreamReader sr = new StreamReader(filePath))
                {
                    damlProjectXML = sr.ReadToEnd();

                    long attrStartPos, xmlStartPos;
                    // FindDAMLProjectXMLChecksumPositions rewinds and restores the stream position
                    // itself, so calling it after ReadToEnd is fine.
                    if (loadingFullProject && FindDAMLProjectXMLChecksumPositions(sr.BaseStream, out attrStartPos, out xmlStartPos))
                    {
                        sr.BaseStream.Seek(xmlStartPos, SeekOrigin.Begin);

                        damlProjectXMLChecksum = Generator.GetStreamMD5Checksum(sr.BaseStream);
                    }
                }
            }
            catch (Exception)
            {
                // gone bad somewhere
            }

            if (false == LoadProjectFromXML(damlProjectXML, loadingFullProject, damlProjectXMLChecksum))
            {
                return false;
            }

            // Set only after a successful parse, so a failed load leaves ProjectFilePath null
            // (ReleaseLoadStorage cleared it).
            ProjectFilePath = filePath;

            return true;
        }

        /// <summary>
        /// This method loads the DAMLProject data from the supplied byte array containing DAMLProject Compressed data.
        /// </summary>
        /// <param name="insightProject">Compressed DAMLProject contents</param>
        /// <param name="processingFilePath">The path to the actual data file (may be null)</param>
        protected bool LoadProjectFromBytes(byte[] insightProject, string processingFilePath = null)
        {
            string uncompressedTempFilePath;
            FileStream uncompressedTempFileStream = Compression.Decompress(insightProject, out uncompressedTempFilePath);
            try
            {
                // Byte-loaded projects are never checksum-tested; null, empty or unparsable data
                // returns false.
                if (false == (uncompressedTempFileStream != null && uncompressedTempFileStream.Length > 0) || false == LoadProjectFromXML(uncompressedTempFileStream, false, null))
                {
                    return false;
                }

                // May be null, in which case path adjustment is skipped for this project.
                ProjectFilePath = processingFilePath;
                return true;
            }
            finally
            {
                // The stream must be disposed before the file delete, or the delete fails while
                // the handle is open.
                if (uncompressedTempFileStream != null)
                {
                    uncompressedTempFileStream.Dispose();
                }

                if (!String.IsNullOrEmpty(uncompressedTempFilePath) && File.Exists(uncompressedTempFilePath))
                {
                    File.Delete(uncompressedTempFilePath);
                }
            }

        }

        /// <summary>
        /// This method returns the DAMLProject XML contents in a compressed byte array.
        /// </summary>
        /// <returns>A byte array containing the compressed DAMLProject XML contents</returns>
        protected byte[] SaveProjectToBytes()
        {
            // close the root tag
            WriteProjectEndElement();

            // compress the contents of the temp file using the compression helper
            return Compression.Compress(_projectInfoWriteStream);
        }

        /// <summary>
        /// Return the XMLNode object for the supplied xpath expression from the project XML.
        /// </summary>
        /// <param name="xpath">The xpath expression to use</param>
        /// <returns>An XMLNode object if the path exists, or null otherwise.</returns>
        protected XmlNode GetNode(string xpath)
        {
            // Throws if no project has been loaded, because the root node is then null.
            return _projectInfoRootNode.SelectSingleNode(xpath);
        }

        /// <summary>
        /// This methods searches for and returns an attribute object that exists within the DAMLProject root node.
        /// </summary>
        /// <param name="name">The name of the attribute to retrieve (case sensitive)</param>
        /// <returns>An XmlAttribute object or null if the attribute doesn't exist within the root node</returns>
        protected XmlAttribute GetRootAttribute(string name)
        {
            XmlNode node = _projectInfoRootNode.Attributes.GetNamedItem(name);
            if (node == null)
            {
                return null;
            }

            return node as XmlAttribute;
        }

        /// <summary>
        /// This method adds a new attribute to the Root Node of the project file containing the supplied name and value.
        /// </summary>
        protected void SetRootAttribute(string name, string value)
        {
            // Valid only while the writer is still positioned in the root start tag, i.e. before
            // any child element is written.
            _projectInfoXMLWriter.WriteAttributeString(name, value);
        }

        /// <summary>
        /// This method initializes the xml writer for project information.
        /// </summary>
        /// <param name="encoderShouldEmitUTF8Identifier">
        /// <para> true  to specify that the Unicode byte order mask is written.</para>
        /// <para> false to specify that the Unicode byte order mask is not written.</para>
        /// </param>
        protected void CreateProjectWriter(bool encoderShouldEmitUTF8Identifier)
        {
            // Drops any earlier writer and temp file so each save starts from an empty document.
            ReleaseSaveStorage();

            // create the local file for writing the project data
            string guid = new StringBuilder(System.Guid.NewGuid().ToString("B")).Append(".tmp").ToString();
            _projectInfoTempFilePath = new StringBuilder(Path.GetTempPath()).Append(guid).ToString();

            // ReadWrite is needed because the same stream is later rewound and read for
            // compression or copying.
            _projectInfoWriteStream = new FileStream(_projectInfoTempFilePath, FileMode.Create, FileAccess.ReadWrite);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CheckCharacters = true;
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.Encoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier);

            _projectInfoXMLWriter = XmlWriter.Create(_projectInfoWriteStream, settings);
            // The root element is opened here and closed by WriteProjectEndElement. The checksum
            // and version attributes must be added through SetRootAttribute before any child
            // element.
            _projectInfoXMLWriter.WriteStartElement(DAMLProjectRootTag);
        }

        /// <summary>
        /// <para>This method deletes any previously created project XML storage temp file.</para>
        /// </summary>
        protected void ReleaseSaveStorage()
        {
            if (_projectInfoXMLWriter != null)
            {
                _projectInfoXMLWriter.Close();
                _projectInfoXMLWriter.Dispose();
                _projectInfoXMLWriter = null;
            }

            if (_projectInfoWriteStream != null)
            {
                _projectInfoWriteStream.Close();
                _projectInfoWriteStream.Dispose();
                _projectInfoWriteStream = null;
            }

            // The path is cleared only when the file existed and was deleted.
            if (!String.IsNullOrEmpty(_projectInfoTempFilePath) && File.Exists(_projectInfoTempFilePath))
            {
                File.Delete(_projectInfoTempFilePath);
                _projectInfoTempFilePath = String.Empty;
            }
        }

        /// <summary>
        /// This method takes the contents of the temp file containing all project information and saves it to a specific given file path and name.
        /// </summary>
        protected void SaveDAMLProjectToFile(string filePath)
        {
            {
                // close the root node
                WriteProjectEndElement();

                // The file is truncated and rewritten in place, then patched with the checksum.
                // The project content must therefore already contain a checksum attribute
                // placeholder whose length equals the checksum string, or the bytes after it are
                // overwritten.
                using (FileStream stream = DirectoryAndFileHelper.OpenFileWithRetry(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.SetLength(0);

                    _projectInfoWriteStream.Position = 0;
                    // CopyTo leaves the destination positioned at its end; the position search
                    // below rewinds on its own.
                    _projectInfoWriteStream.CopyTo(stream);

                    long checksumAttrStartPos, checksumXMLStartPos;
                    bool foundChecksumPositions = FindDAMLProjectXMLChecksumPositions(stream, out checksumAttrStartPos, out checksumXMLStartPos);

                    // now that we have the checksum start position, calculate the checksum.
                    if (foundChecksumPositions)
                    {
                        // reset the position in the file to the 1st character of the xml
                        stream.Seek(checksumXMLStartPos, SeekOrigin.Begin);

                        // Hashes from just after the root start tag's '>' to the end of the file.
                        // The checksum attribute itself is outside that range, so patching it does
                        // not change the hash.
                        string checksum = Generator.GetStreamMD5Checksum(stream);

                        // write the calculated checksum int the reserved spot in the file.
                        byte[] checksumBytes = System.Text.Encoding.UTF8.GetBytes(checksum);
                        stream.Seek(checksumAttrStartPos, SeekOrigin.Begin);
                        stream.Write(checksumBytes, 0, checksumBytes.Length);
                    }
                    else
                    {
                        // A file without a checksum slot is still left on disk with the unpatched
                        // content when this is thrown.
                        throw new FormatException("SaveDAMLProjectToFile: ChecksumPositions not found.");
                    }

                    stream.Flush();
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// This method removes any previously loaded project information.
        /// </summary>
        protected void ReleaseLoadStorage()
        {
            _projectInfoRootNode = null;
            ProjectFilePath = null;
        }

        /// <summary>
        /// Adjusts a list of stored data file paths for a moved project, keeping the same count and
        /// order as the input. A null list throws; with no project path the list comes back
        /// unchanged.
        /// </summary>
        protected List<string> AdjustPathsForProjectFile(List<string> filePaths)
        {
            if (filePaths == null)
            {
                throw new ArgumentException("filePaths is not a valid argument");
            }
            if (String.IsNullOrWhiteSpace(ProjectFilePath))
            {
                return filePaths;
            }

            string projectFilePath = Path.GetDirectoryName(ProjectFilePath);

            // in these lists we want to check only the duplicates, so that we don't do unnecessary comparisons later
            var duplicateFileNames = filePaths.Duplicates(o => Path.GetFileName(o));

            List<string> adjustededPaths = new List<string>(filePaths.Count);
            foreach (string filePath in filePaths)
            {
                if (duplicateFileNames.Contains(filePath))// path is in the list multiple times with different path locations 
                {
                    // if the a file in set has the same path as the project, then just add it and break.
                    // otherwise we need to specifically look for the file name in the project file directory
                    if (duplicateFileNames.Any(o => Path.GetFileName(o) == Path.GetFileName(filePath) &&  Path.GetDirectoryName(o) == projectFilePath))
                    {
                        adjustededPaths.Add(filePath);
                        continue;
                    }
                    // if the file name is part of the set, but it at a different location then the project
                    // then it can't be adjusted, since we don't know which file in the set at the project location we should chose
                    else if (adjustededPaths.Any(o => Path.GetFileName(o) == Path.GetFileName(filePath)))
                    {
                        adjustededPaths.Add(filePath);
                        continue;
                    }
                }

                // the duplicates test make sure that the path isn't duplicated, so only need to adjust the path. 
                adjustededPaths.Add(AdjustPathForProjectFile(filePath));
            }
            return adjustededPaths;
        }

        /// <summary>
        /// This methods checks to see if the specific file exists and adjusts the file path to point to the directory specified by the ProjectFilePath, if applicable.
        /// </summary>
        /// <param name="filePath">The path to adjust in case the file has moved to a new directory. This method must be called after ProjectDirPath is refreshed from a project file.</param>
        /// <returns>The new adjusted file path</returns>
        /// <remarks>This method will maintain a list of path adjustments in case the same path is called multiple times, then the same adjustment will be returned since the path wasn't changed.</remarks>
        protected string AdjustPathForProjectFile(string filePath)
        {
            // Paths are returned unchanged when either the path or the project location is blank.
            if (String.IsNullOrWhiteSpace(filePath) || String.IsNullOrWhiteSpace(ProjectFilePath))
            {
                return filePath;
            }

            // perhaps it has already been adjusted to
            if (AdjustedFilePaths.ContainsKey(filePath))
            {
                return AdjustedFilePaths[filePath];
            }

            string newProjectDir = Path.GetDirectoryName(ProjectFilePath);

            // initial assumption is that the file full path is the same as in the DAMLP project file
            string adjustedFilePath = filePath;

            // test initial assumption when the project path differs from the data file path
            if (newProjectDir != Path.GetDirectoryName(filePath) && File.Exists(Path.Combine(newProjectDir, Path.GetFileName(filePath))))
            {
                adjustedFilePath = Path.Combine(newProjectDir, Path.GetFileName(filePath));

                // might as well add it to the list of adjustments
                if (!AdjustedFilePaths.ContainsKey(filePath))
                {
                    AdjustedFilePaths.Add(filePath, adjustedFilePath);
                }
            }

            // Paths that were not relocated are not cached, so the file-existence check runs again
            // on the next call.
            return adjustedFilePath;
        }

        /// <summary>
        /// Add an audit trail item onto the end of the list of current audit trail items.
        /// </summary>
        protected void AddAuditTrailItem(uint groupNo, uint sectionNo, uint paramNo, string contents)
        {
            // Every item is categorised as InsightObject, with a fixed 0 for the fifth field.
            AuditTrailList.Add(
                new AuditTrailContents(AuditTrailContents.Categoy.InsightObject, groupNo, sectionNo, paramNo, 0, contents)
            );
        }

        /// <summary>
        /// Sets the adjusted file path for a file, in the event that special directory adjustment needs has to be made.
        /// </summary>
        /// <param name="originalPath">The original file path.</param>
        /// <param name="adjustedPath">The adjusted file path.</param>
        /// <returns>true if successful; false otherwise.</returns>
        protected bool SetAdjustedFilePath(string originalPath, string adjustedPath)
        {
            if (String.IsNullOrWhiteSpace(originalPath) || String.IsNullOrWhiteSpace(adjustedPath))
            {
                return false;
            }

            // Overwrites an existing mapping, unlike AdjustPathForProjectFile, which never
            // replaces one.
            if (AdjustedFilePaths.ContainsKey(originalPath))
            {
                AdjustedFilePaths[originalPath] = adjustedPath;
            }
            else
            {
                AdjustedFilePaths.Add(originalPath, adjustedPath);
            }

            return true;
        }


        /// <summary>
        /// Does a reverse search for the specific file in the adjusted file path dictionary and returns the corresponding paths, if found.
        /// </summary>
        /// <param name="searchPath">The file path to search for in either the DAMLPath or the Adjusted Path</param>
        /// <param name="originalPath">The resulting original path for the searched file, if found; null otherwise.</param>
        /// <param name="adjustedPath">The resulting adjusted file path for the searched file , if found; null otherwise.</param>
        /// <returns>true if searchFile was found; false otherwise.</returns>
        protected bool TryGetFilePathsForFile(string searchPath, out string originalPath, out string adjustedPath)
        {
            originalPath = null;
            adjustedPath = null;

            if (false == String.IsNullOrWhiteSpace(searchPath))
            {
                foreach (KeyValuePair<string, string> pair in AdjustedFilePaths)
                {
                    // Matches either side of the mapping, ignoring case, and returns the first
                    // pair found in dictionary enumeration order.
                    if (searchPath.Equals(pair.Key, StringComparison.OrdinalIgnoreCase) || searchPath.Equals(pair.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        originalPath = pair.Key;
                        adjustedPath = pair.Value;

                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This method finds the positions within a DAMLProject file for the checksum attribute value and the position of the 1st character of the XML content.
        /// </summary>
        /// <param name="fileStream">A file stream object that points to the actual DAMLProject file on disk.</param>
        /// <param name="checksumAttrStartPos">An output parameter containing the start position of the checksum attribute content.</param>
        /// <param name="checksumXMLStartPos">An output parameter containing the start position of the XML data in the stream.</param>
        /// <returns>True if the position were found; false otherwise.</returns>
        /// <remarks>No further checks are made on the stream to make certain that it actually points to a DAMLProject file.
        /// It is assumed that the provided check has already been verified to point to a DAMLProject XML file.</remarks>
        private static bool FindDAMLProjectXMLChecksumPositions(Stream fileStream, out long checksumAttrStartPos, out long checksumXMLStartPos)
        {
            checksumAttrStartPos = 0;
            checksumXMLStartPos = 0;
            if (fileStream == null || !fileStream.CanRead || !fileStream.CanSeek)
            {
                return false;
            }

            // store the initial position of the stream; so we can return it once done.
            long initialPos = fileStream.Position;

            byte tagStart = Convert.ToByte('<');
            byte tagEnd = Convert.ToByte('>');
            byte vBarStart = Convert.ToByte('?');
            byte[] daml = System.Text.Encoding.UTF8.GetBytes(DAMLProjectRootTag);
            byte[] checksum = System.Text.Encoding.UTF8.GetBytes("checksum=");

            // Each pass rereads from the start with a buffer 1 KB larger (1024, 2048, ...). This
            // continues until the root tag and its '>' fit in the buffer or the file ends.
            int chunkSize = 1;
            bool foundTag = false;
            bool errorEncounted = false;
            while (!foundTag && !errorEncounted)
            {
                int bytesRead = 0;
                byte[] buffer = new byte[1024 * chunkSize];

                // reset back to the start of the file every iteration
                fileStream.Seek(0, SeekOrigin.Begin);

                // read 1024 * chunkSize chunks from the file; test only the 1st such chunk.
                if (0 < (bytesRead = fileStream.Read(buffer, 0, buffer.Length)))
                {
                    int i, j;

                    for (i = 0; i < bytesRead && !foundTag; i++)
                    {
                        // Skips the XML declaration and processing instructions, which start with
                        // "<?".
                        if (buffer[i] == tagStart && (i + 1) < bytesRead && buffer[i + 1] != vBarStart) // check the buffer to see if we've found a "<", that is not a of "<?" type tag
                        {
                            if (-1 != Array.FindIndex(buffer, i + 1, o => o == tagEnd))                     // now test the rest of the buffer to make sure that we also have a ">"
                            {
                                foundTag = true;
                                break;
                            }
                        }
                    }

                    // if we didn't find a root tag in this buffer, then keep searching until we do.
                    if (foundTag)
                    {
                        #region search the buffer for daml + XML specific data.

                        // check to see if the 1st &lt;XXXX was &lt;DAMLP
                        j = i + 1;  // increment by 1 b/c we know we've already found the &lt; at index i
                        foreach (byte b in daml)
                        {
                            if (j == bytesRead || b != buffer[j])
                            {
                                // if we didn't found what we're looking for then go back to the begging of the outer loop.
                                errorEncounted = true;
                                break;
                            }
                            j++;
                        }

                        // Requires whitespace after DAMLP, so a root tag with no attributes is
                        // treated as an error.
                        if (!errorEncounted && (j == bytesRead || !Char.IsWhiteSpace(Convert.ToChar(buffer[j]))))
                        {
                            errorEncounted = true;
                        }

                        // continue on to root tag of the DAMLP file and search for the checksum attribute in the buffer.
                        if (!errorEncounted && foundTag)
                        {
                            // start with where we left off in the 1st checksum search in the buffer; don't forget to j++, since we used it last as an indexer for DAMLP, 
                            // we don't want to test the previous character again!
                            j++;

                            for (; j < bytesRead; j++)
                            {
                                if (buffer[j] == checksum[0])
                                {
                                    // now test the rest of the bytes in the search array (checksum) against the remaining bytes in the buffer, starting with what is at index j
                                    bool foundChecksum = true;
                                    foreach (byte b in checksum)
                                    {
                                        if (j == bytesRead || b != buffer[j])
                                        {
                                            foundChecksum = false;
                                            break;
                                        }
                                        j++;
                                    }

                                    // b/c the length of the checksum bytes is now excluded from the test for the currently located index (j), and just incremented by the above loop, 
                                    // (since we skipped the foreach loop and jumped right back to the top of the for loop), we only need to check that the current buffer index isn't out of bounds.
                                    if (foundChecksum && j + 1 < bytesRead)
                                    {
                                        // Assumes the attribute is written as checksum="..." with
                                        // a single quote character right after '='.
                                        checksumAttrStartPos = j + 1;   // don't forget to increment by once, so that WE EXCLUDE the starting quote mark.
                                    }
                                }

                                // The first '>' after the root name ends the start tag, so a '>'
                                // inside an attribute value would end the search early.
                                if (j < bytesRead && buffer[j] == tagEnd)
                                {
                                    // if the tag end+1 char is past the end of the buffer, then we're done with this loop b/c we need more characters in the buffer.
                                    if (j + 1 >= bytesRead)
                                    {
                                        break;
                                    }

                                    checksumXMLStartPos = j + 1;   // just past the last character of the DAMLP tag element.
                                    break;
                                }
                            }
                        }

                        #endregion
                    }
                }

                // exit the while loop if the number of bytes read is less than the buffer size b/c we've run out of characters to test.
                if (bytesRead < buffer.Length)
                {
                    break;
                }

                chunkSize++;    // move on to the next set of bytes.
            }

            // restore the initial position of the stream
            fileStream.Seek(initialPos, SeekOrigin.Begin);

            // 0 is never a valid offset for either position, so it doubles as "not found".
            return (0 < checksumAttrStartPos && 0 < checksumXMLStartPos);
        }

        /// <summary>
        /// This method loads the DAMLProject XML data from the supplied XML string object using an XmlDocument
        /// </summary>
        /// <param name="xml">An XML string containing the full DAMLProject XML contents</param>
        /// <param name="testChecksum">Whether to test the XML checksum</param>
        /// <param name="checksum">The checksum is store within the DAMLProject file; or an empty string if the calculated checksum failed.</param>
        private bool LoadProjectFromXML(string xml, bool testChecksum, string checksum)
        {
            if (String.IsNullOrWhiteSpace(xml))
            {
                return false;
            }

            // remove any previously loaded project information
            ReleaseLoadStorage();

            try
            {
                XmlDocument projectInfoDoc = new XmlDocument();
                // No external entities or DTDs are resolved while parsing project files.
                projectInfoDoc.XmlResolver = null;
                projectInfoDoc.LoadXml(xml);

                // we need to test the version number and the checksum now!
                {
                    // The root element name must be DAMLP exactly, otherwise the load fails.
                    _projectInfoRootNode = projectInfoDoc.SelectSingleNode(DAMLProjectRootTag);
                    if (_projectInfoRootNode == null)
                    {
                        return false;
                    }

                    // test the checksum if we are instructed to do so, AND the file version number is greater than or equal to 6.
                    if (testChecksum && 6 <= XmlHelper.GetAttributeIntValue(GetRootAttribute(InsightStorage.DAMLPFileVersionTag), 0))
                    {
                        // Test the checksum XML attribute against the calculated checksum supplied in the method call
                        if (String.IsNullOrEmpty(checksum))
                        {
                            return false;
                        }
                        else
                        {
                            // Verify checksum matches what was in the file
                            // don't forget that if the checksum isn't in the DAMLP file, it will be null b/c GetAttributeStringValue returns null.
                            string readChecksum;
                            if (String.IsNullOrEmpty(readChecksum = XmlHelper.GetAttributeStringValue(GetRootAttribute(InsightStorage.ChecksumTag))))
                            {
                                // corrupted: checksum isn't included in the DAMLP file
                                return false;
                            }
                            else if (readChecksum != checksum)
                            {
                                // corrupted: checksum is different than automatically generated checksum
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the DAMLProject XML data from the supplied XML stream using an XmlDocument
        /// </summary>
        /// <param name="xml">A file stream containing data at a specific location at DAMLProject XML contents</param>
        /// <param name="testChecksum">Whether to test the XML checksum</param>
        /// <param name="checksum">The checksum was previous stored within the DAMLProject file; or an empty string if the calculated checksum failed.</param>
        private bool LoadProjectFromXML(FileStream xml, bool testChecksum, string checksum)
        {
            if (xml.Length == 0)
            {
                return false;
            }

            // remove any previously loaded project information
            ReleaseLoadStorage();

            try
            {
                XmlDocument projectInfoDoc = new XmlDocument();
                projectInfoDoc.XmlResolver = null;

                xml.Position = 0;
                projectInfoDoc.Load(xml);

                // we need to test the version number and the checksum now!
                {
                    _projectInfoRootNode = projectInfoDoc.SelectSingleNode(DAMLProjectRootTag);
                    if (_projectInfoRootNode == null)
                    {
                        return false;
                    }

                    // test the checksum if we are instructed to do so, AND the file version number is greater than or equal to 6.
                    if (testChecksum && 6 <= XmlHelper.GetAttributeIntValue(GetRootAttribute(InsightStorage.DAMLPFileVersionTag), 0))
                    {

                        // Test the checksum XML attribute against the calculated checksum supplied in the method call
                        if (String.IsNullOrEmpty(checksum))
                        {
                            return false;
                        }
                        else
                        {
                            // Verify checksum matches what was in the file
                            // don't forget that if the checksum isn't in the DAMLP file, it will be null b/c GetAttributeStringValue returns null.
                            string readChecksum;
                            if (String.IsNullOrEmpty(readChecksum = XmlHelper.GetAttributeStringValue(GetRootAttribute(InsightStorage.ChecksumTag))))
                            {
                                // corrupted: checksum isn't included in the DAMLP file
                                return false;
                            }
                            else if (readChecksum != checksum)
                            {
                                // corrupted: checksum is different than automatically generated checksum
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the DAMLP root element and flushes to the temp stream, so the stream holds
        /// complete XML before it is copied or compressed.
        /// </summary>
        private void WriteProjectEndElement()
        {
            _projectInfoXMLWriter.WriteEndElement();
            _projectInfoXMLWriter.Flush();
        }
    }
}
