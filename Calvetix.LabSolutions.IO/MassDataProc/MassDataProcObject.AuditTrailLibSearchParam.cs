/*
 * Compares the library search parameters held in _libParamObj with those parsed from a method
 * stream, and appends one AuditTrailContents entry to the caller's list for each setting that
 * differs. The stream is parsed into a temporary LibLibrarySearchParamObject. Both sides are then
 * read as MassLibParam values and compared field by field: library use, each library file slot,
 * search options, retention index tolerances, and the post-search filters kept as LibPostID bits
 * in PostID. Every entry text puts the stream's value left of the arrow and the object's value
 * right of it. Every entry shares the LibraryParam category, group and section IDs and differs
 * only in its item ID and text. The list is only appended to, and nothing is added when reading or
 * parsing fails.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Get Library Search parameters for Audittrail
        /// </summary>
        /// <param name="stream">A stream for getting a Method</param>
        /// <param name="auditTrailList">A list to store Audittrail</param>
        /// <returns>Return a value of IoModuleResult</returns>
        IoModuleResult GetAudittrailContentsLibSearchParam(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            // The initial S_OK is replaced at once by the result of reading the object's own
            // parameters, so it never reaches the caller on its own.
            var result = IoModuleResult.S_OK;

            // Get the parameter saved in this object
            result = _libParamObj.GetLibParam(out MassLibParam savedLibParam);

            // loadParam is filled only by the read-back after a successful stream load; on any
            // failure the early return below stops before any comparison touches it.
            MassLibParam loadParam = null;
            // Create the temporary object
            var lslso = new LibLibrarySearchParamObject(MassType.None);
            // Parse a stream and get the library search parameter structure
            if (Tool.Succeeded(result))
            {
                // The stream is parsed only when the object's own parameters were read, so result
                // holds the first failure from either step.
                result = lslso.LoadLibParam(stream);
                if (Tool.Succeeded(result))
                {
                    // Reads the parsed values back as a MassLibParam so both sides can be compared
                    // as the same structure, field against field.
                    result = lslso.GetLibParam(out loadParam);
                }
            }

            // On failure the method returns that code and leaves auditTrailList untouched; result
            // is not reassigned after this point, so the final return hands back this same code.
            if (Tool.Failed(result))
            {
                return result;
            }

            // Scratch strings shared by every comparison block below; each block assigns the ones
            // it prints before using them, so no value carries over from one block into another's
            // entry.
            string compared;
            string savedContent;
            string loadedContent;
            string item;
            // The localized on, off and none texts are resolved once here and reused by the
            // switch-style comparisons and the empty file slots.
            string string_ON = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_ON);
            string string_OFF = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_OFF);
            string string_NONE = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_NONE);

            // Get Search Library Parameters
            if (Tool.Succeeded(result) && loadParam.UseLib != savedLibParam.UseLib)
            {
                // savedContent takes the stream's value here and is printed first, so the entry
                // reads stream -> object; a UseLib of 1 shows the ON text and any other value the
                // OFF text, e.g. stream 1 and object 0 gives ON -> OFF.
                savedContent = (loadParam.UseLib == 1) ? string_ON : string_OFF;
                loadedContent = (savedLibParam.UseLib == 1) ? string_ON : string_OFF;
                compared = string.Format("{0} -> {1}", savedContent, loadedContent);
                // The fourth ID selects the item label shown for the entry; the category, group,
                // section and the trailing 0 are the same in every entry this method adds.
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIB_USE), 0, compared));
            }

            // Get Library File Information
            for (short i = 1; i <= LibLibrarySearchParamObject.LibLibraryfileMax; i++)
            {
                // Get Library Information
                lslso.GetLibFile(out MassLibFile loadFile, i);
                // Reads the object's file for the same slot. The loop runs i from 1 through
                // LibLibraryfileMax inclusive, so slot numbers in the texts are 1-based.
                _libParamObj.GetLibFile(out MassLibFile savedFile, i);

                // A null or empty path is shown as the NONE text on either side, so a slot that is
                // empty on both sides compares equal and adds nothing.
                loadedContent = (string.IsNullOrEmpty(loadFile.FilePath)) ? string_NONE
                    : loadFile.FilePath;
                savedContent = (string.IsNullOrEmpty(savedFile.FilePath)) ? string_NONE
                    : savedFile.FilePath;
                // The comparison is made on the display strings with ordinal string equality, so
                // two paths differing only in letter case are logged as a change.
                if (loadedContent != savedContent)
                {
                    item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBRARY);
                    // The slot number follows the library label with no space between them; e.g.
                    // slot 3, empty in the stream and set to A in the object, reads as the label,
                    // then 3: NONE -> A.
                    compared = string.Format("{0}{1}: {2} -> {3}", item, i, loadedContent, savedContent);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_LIBRARAYNAME), 0, compared));
                }
                // MinSI is checked separately from the path, so one slot can add two entries: one
                // for its file and one for its MinSI value.
                if (loadFile.MinSI != savedFile.MinSI)
                {
                    item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBRARY);
                    // MinSI values are printed with default formatting, stream value first, under
                    // the same slot label as the file entry.
                    compared = string.Format("{0}{1}: {2} -> {3}", item, i, loadFile.MinSI, savedFile.MinSI);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_MINSI), 0, compared));
                }
            }

            if (loadParam.PreSearchDepth != savedLibParam.PreSearchDepth && Tool.Succeeded(result))
            {
                // GetSearchDepthString turns each depth value into text; savedContent again holds
                // the stream's text so the entry keeps the stream -> object order.
                GetSearchDepthString(out savedContent, loadParam.PreSearchDepth);
                GetSearchDepthString(out loadedContent, savedLibParam.PreSearchDepth);
                compared = string.Format("{0} -> {1}", savedContent, loadedContent);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_SEARCHDEPTH), 0, compared));
            }

            if (loadParam.HitMax != savedLibParam.HitMax && Tool.Succeeded(result))
            {
                // HitMax is printed as raw numbers; e.g. 10 in the stream and 20 in the object
                // gives 10 -> 20.
                compared = string.Format("{0} -> {1}", loadParam.HitMax, savedLibParam.HitMax);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_MAXHITNO), 0, compared));
            }

            if (loadParam.DeleteDupli != savedLibParam.DeleteDupli && Tool.Succeeded(result))
            {
                // The text is chosen from the stream value alone: a positive value gives ON -> OFF
                // and any other value gives OFF -> ON; e.g. stream 1 and object 0 gives ON -> OFF.
                if (loadParam.DeleteDupli > 0)
                {
                    compared = string.Format("{0} -> {1}", string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0} -> {1}", string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_DELETESAMECOMP), 0, compared));
            }

            if (loadParam.ReverseSearch != savedLibParam.ReverseSearch && Tool.Succeeded(result))
            {
                // GetSearchModeString converts each ReverseSearch value to text, with savedContent
                // holding the stream side so it is printed first.
                GetSearchModeString(out savedContent, loadParam.ReverseSearch);
                GetSearchModeString(out loadedContent, savedLibParam.ReverseSearch);
                compared = string.Format("{0} -> {1}", savedContent, loadedContent);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_REVERSESEARCH), 0, compared));
            }

            // Only the RelRetIndex bit of PostID is compared here, so changes in other PostID bits
            // do not add this entry; a non-zero bit shows ON for that side.
            if ((loadParam.PostID & LibPostID.RelRetIndex) != (savedLibParam.PostID & LibPostID.RelRetIndex) && Tool.Succeeded(result))
            {   // Filtering by Relative Retention Index
                savedContent = ((loadParam.PostID & LibPostID.RelRetIndex) != 0) ? string_ON : string_OFF;
                loadedContent = ((savedLibParam.PostID & LibPostID.RelRetIndex) != 0) ? string_ON : string_OFF;
                compared = string.Format("{0} -> {1}", savedContent, loadedContent);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_FILTERING_RI), 0, compared));
            }

            if (loadParam.RetIndexMinus != savedLibParam.RetIndexMinus && Tool.Succeeded(result))
            {
                // F0 prints the lower tolerance with no decimal places, while the test above
                // compares the full values; for fractional values, e.g. 10.2 against 10.4, an
                // entry is still added and reads 10 -> 10.
                compared = string.Format("{0:F0} -> {1:F0}", loadParam.RetIndexMinus, savedLibParam.RetIndexMinus);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_RI_ALLOWANCE_L), 0, compared));
            }

            if (loadParam.RetIndexPlus != savedLibParam.RetIndexPlus && Tool.Succeeded(result))
            {
                // The upper tolerance is compared and printed the same way as the lower one, under
                // its own item ID.
                compared = string.Format("{0:F0} -> {1:F0}", loadParam.RetIndexPlus, savedLibParam.RetIndexPlus);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_RI_ALLOWANCE_U), 0, compared));
            }

            if (loadParam.RIZeroSearch != savedLibParam.RIZeroSearch && Tool.Succeeded(result))
            {
                // These hit and no-hit texts are resolved only when RIZeroSearch changed, since no
                // other block uses them.
                string string_HIT = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP_HIT);
                string string_NOHIT = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP_NO_HIT);
                // A RIZeroSearch of 0 shows the HIT text and any other value the NOHIT text;
                // savedContent again holds the stream side so it is printed first.
                savedContent = (loadParam.RIZeroSearch == 0) ? string_HIT : string_NOHIT;
                loadedContent = (savedLibParam.RIZeroSearch == 0) ? string_HIT : string_NOHIT;
                compared = string.Format("{0} -> {1}", savedContent, loadedContent);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP), 0, compared));
            }

            if (loadParam.CheckUpperLower != savedLibParam.CheckUpperLower && Tool.Succeeded(result))
            {
                // The text follows the same stream-only rule as DeleteDupli: a positive stream
                // value gives ON -> OFF, anything else OFF -> ON.
                if (loadParam.CheckUpperLower > 0)
                {
                    compared = string.Format("{0} -> {1}", string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0} -> {1}", string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_MATCHCASE), 0, compared));
            }

            // Postsearch
            if ((loadParam.PostID & LibPostID.MolWeight) != (savedLibParam.PostID & LibPostID.MolWeight) && Tool.Succeeded(result))
            {   // Molecular weight search
                // Each post-search filter below follows one pattern. If its PostID bit differs,
                // one on/off entry with the filter label is added. Otherwise, when its value
                // changed, an entry is added only if the stream's bit is set. Because of the else,
                // a value changed together with its toggled bit is not logged separately.
                item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCRESULT_MOLWEIGHT);
                if ((loadParam.PostID & LibPostID.MolWeight) != 0)
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
            }
            else if (loadParam.StartMW != savedLibParam.StartMW || loadParam.EndMW != savedLibParam.EndMW)
            {   // Mass range
                // This branch runs only when the MolWeight bit is the same on both sides, so
                // testing the stream's bit tells whether the filter is on in both; with it off, a
                // changed mass range adds nothing.
                if (Tool.Succeeded(result))
                {
                    if ((loadParam.PostID & LibPostID.MolWeight) != 0)
                    {
                        item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_MASSRANGE);
                        // Both ends are printed per side; e.g. stream 50 to 500 and object 50 to
                        // 600 gives the label, then (50 - 500) -> (50 - 600).
                        compared = string.Format("{0}: ({1} - {2}) -> ({3} - {4})", item,
                            loadParam.StartMW, loadParam.EndMW, savedLibParam.StartMW, savedLibParam.EndMW);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                        Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                        Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                        Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
                    }
                }
            }

            // The molecular formula filter follows the toggle-then-value pattern, using the
            // MolForm bit and the formula label.
            if ((loadParam.PostID & LibPostID.MolForm) != (savedLibParam.PostID & LibPostID.MolForm) && Tool.Succeeded(result))
            {   // Molecular formula search
                item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCRESULT_MOLFORM);
                if ((loadParam.PostID & LibPostID.MolForm) != 0)
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
            }
            else if (loadParam.MolForm != savedLibParam.MolForm && Tool.Succeeded(result))
            {   // Molecular formula
                // Here the MolForm bit matches on both sides, so a formula change is logged only
                // while the filter is on.
                if ((loadParam.PostID & LibPostID.MolForm) != 0)
                {
                    item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCRESULT_MOLFORM);
                    // The formulas are printed as stored, stream first.
                    compared = string.Format("{0}: {1} -> {2}", item, loadParam.MolForm, savedLibParam.MolForm);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
                }
            }

            // The compound name filter follows the same pattern with the CompName bit, and the
            // toggle entry uses the compound name label.
            if ((loadParam.PostID & LibPostID.CompName) != (savedLibParam.PostID & LibPostID.CompName) && Tool.Succeeded(result))
            {   // Compound name search
                item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPNAME);
                if ((loadParam.PostID & LibPostID.CompName) != 0)
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
            }
            else if (loadParam.CompName != savedLibParam.CompName && Tool.Succeeded(result))
            {   // Compound name
                // With the bit equal on both sides, a changed name is logged only while the filter
                // is on; the names are printed as stored, stream first.
                if ((loadParam.PostID & LibPostID.CompName) != 0)
                {
                    item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPNAME);
                    compared = string.Format("{0}: {1} -> {2}", item, loadParam.CompName, savedLibParam.CompName);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
                }
            }

            // The base peak filter uses the same pattern; a toggle of the BasePeak bit adds an
            // on/off entry under the base peak label.
            if ((loadParam.PostID & LibPostID.BasePeak) != (savedLibParam.PostID & LibPostID.BasePeak) && Tool.Succeeded(result))
            {   // Base peak search
                item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCRESULT_SBASEPEAK);
                if ((loadParam.PostID & LibPostID.BasePeak) != 0)
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
            }
            else if (loadParam.BasePeak != savedLibParam.BasePeak && Tool.Succeeded(result))
            {   // Compound base peak
                // A changed BasePeak value is logged only while the filter is on in both sides,
                // printed with default formatting, stream first.
                if ((loadParam.PostID & LibPostID.BasePeak) != 0)
                {
                    item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCRESULT_SBASEPEAK);
                    compared = string.Format("{0}: {1} -> {2}", item, loadParam.BasePeak, savedLibParam.BasePeak);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
                }
            }

            // The retention index filter follows the same pattern; its range branch is laid out
            // like the mass range one, with the success check inside.
            if ((loadParam.PostID & LibPostID.RetIndex) != (savedLibParam.PostID & LibPostID.RetIndex) && Tool.Succeeded(result))
            {   // Retention index search
                item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCRESULT_RINDEX);
                if ((loadParam.PostID & LibPostID.RetIndex) != 0)
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
            }
            else if (loadParam.StartRi != savedLibParam.StartRi || loadParam.EndRi != savedLibParam.EndRi)
            {   // Retention index range
                if (Tool.Succeeded(result))
                {
                    // Only a range change while the RetIndex filter is on in both sides is logged,
                    // printed as (StartRi - EndRi) for each side, stream first.
                    if ((loadParam.PostID & LibPostID.RetIndex) != 0)
                    {
                        item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCRESULT_RINDEX);
                        compared = string.Format("{0}: ({1} - {2}) -> ({3} - {4})", item,
                            loadParam.StartRi, loadParam.EndRi, savedLibParam.StartRi, savedLibParam.EndRi);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                        Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                        Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                        Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
                    }
                }
            }

            // The classification flag filter toggle adds the same on/off text as the other filters
            // under the class flag label.
            if ((loadParam.PostID & LibPostID.ClassCode) != (savedLibParam.PostID & LibPostID.ClassCode) && Tool.Succeeded(result))
            {   // Classification flag search
                item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_CLASSFLAG);
                if ((loadParam.PostID & LibPostID.ClassCode) != 0)
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_ON, string_OFF);
                }
                else
                {
                    compared = string.Format("{0}: {1} -> {2}", item, string_OFF, string_ON);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
            }
            else if (!loadParam.ClassCode.SequenceEqual(savedLibParam.ClassCode) && Tool.Succeeded(result))
            {   // Classification flag
                // ClassCode is compared element by element with SequenceEqual, so the same codes
                // in a different order count as a change and add an entry when the filter is on.
                if ((loadParam.PostID & LibPostID.ClassCode) != 0)
                {
                    string savedStr;
                    string loadStr;
                    item = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_CLASSFLAG);
                    // GetClassFlagString turns each side's codes into text; savedStr comes from
                    // the object and loadStr from the stream.
                    GetClassFlagString(out savedStr, savedLibParam.ClassCode);
                    GetClassFlagString(out loadStr, loadParam.ClassCode);
                    // loadStr is printed first to keep the stream -> object order used by every
                    // other entry.
                    compared = string.Format("{0}: {1} -> {2}", item, loadStr, savedStr);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LibraryParam,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH), 0, compared));
                }
            }

            Tool.Failed(result);
            // Returns the code from the initial reads; every entry added above stays in the
            // caller's list.
            return result;
        }

    }
}
