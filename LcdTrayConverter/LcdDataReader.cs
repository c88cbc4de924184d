/*
 * Reads one acquisition data file through the loader library's DataObject and turns it into a
 * Sample made of named time–intensity traces. ReadSample first builds a name map per segment and
 * event, then pulls one chromatogram per event. When no event yields a trace, it decodes the raw
 * TLM scan records itself, partly through reflection on loader types. With the optional flag it
 * also adds a total-ion trace and pump pressure traces decoded from status log streams. Storages
 * and streams are opened by name from the file's root storage and released after use, and most
 * failures shrink the result rather than propagate.
 */
using System;
using System.Collections.Generic;
using System.Buffers.Binary;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using IStream = System.Runtime.InteropServices.ComTypes.IStream;

namespace LcdTrayConverter
{
    /// <summary>
    /// Holds only an optional log callback and a per-call name cache. Every decoding helper is
    /// static and takes the loaded DataObject, so ReadSample is the single entry point.
    /// </summary>
    sealed class LcdDataReader
    {
        /// <summary>
        /// Access mode passed to every OpenStorage and OpenStream call in this class, so changing
        /// it changes how all storages and streams here are opened.
        /// </summary>
        private const uint StgmReadShareExclusive = 0x10;

        /// <summary>
        /// Optional sink for warnings. Only the pump pressure reader writes to it, and a null value
        /// drops those messages.
        /// </summary>
        private readonly Action<string>? _log;
        /// <summary>
        /// Maps the key from EventKey to the first non-empty compound name seen for it. It is
        /// shared by every call on the same reader and cleared at the start of each ReadSample.
        /// </summary>
        private readonly Dictionary<string, string> _eventNameMap = new();

        /// <summary>
        /// Creates a reader with no log, so pump pressure warnings are discarded.
        /// </summary>
        public LcdDataReader()
        {
        }

        public LcdDataReader(Action<string>? log)
        {
            _log = log;
        }

        /// <summary>
        /// Loads the file, builds one trace per MS event and returns them as a Sample named after
        /// the file name without its extension. Any exception, including a missing file or a failed
        /// load, makes it return null instead of a partial sample. Trace IDs run from 0 in the
        /// order the traces are added. With includeTicAndPressure, the TIC and pump traces follow
        /// with the next free IDs.
        /// </summary>
        public Sample? ReadSample(string filePath, bool includeTicAndPressure = false)
        {
            string sampleName = Path.GetFileNameWithoutExtension(filePath);
            var compounds = new List<CompoundData>();
            DataObject? dataObj = null;

            try
            {
                // The missing-file case is thrown only to reach the shared catch, which turns it
                // into a null result.
                if (!File.Exists(filePath))
                {
                    throw new FileNotFoundException(filePath);
                }

                dataObj = new DataObject();
                var loadResult = dataObj.IO.LoadData(filePath);
                if (loadResult != IoModuleResult.RESULT_SUCCESS)
                {
                    throw new InvalidDataException($"LoadData failed: {loadResult}");
                }

                // A null event list is replaced by an empty one so both passes below and the TIC
                // fallback can iterate it.
                dataObj.MS.Parameters.GetEventInfo(out List<MassEventInfo>? eventInfos);
                if (eventInfos == null)
                {
                    eventInfos = new List<MassEventInfo>();
                }

                // First pass: it records a name for each segment/event key before any trace is
                // built. An event whose own result has no name can then borrow the name found on
                // another event with the same key. The first non-empty name wins.
                _eventNameMap.Clear();
                foreach (var evInfo in eventInfos)
                {
                    dataObj.Quantitative.MS.GetCompoundTableAndResult(
                        out MassCompoundResults? compResult, evInfo);

                    string compName = (compResult?.Name ?? "").Trim();
                    if (!string.IsNullOrEmpty(compName))
                    {
                        string key = EventKey(evInfo);
                        if (!_eventNameMap.ContainsKey(key))
                            _eventNameMap[key] = compName;
                    }
                }

                // compId starts at 1 and ReadCompoundData stores compId - 1, so IDs begin at 0. It
                // advances only when a trace is actually added, so skipped events leave no gaps.
                short compId = 1;

                foreach (var evInfo in eventInfos)
                {
                    // The raw mass range bounds are filled in by the loader for this segment and
                    // event and carried into the transition next to the event's own start and end
                    // values.
                    int startRaw = 0, endRaw = 0;
                    dataObj.MS.Parameters.GetMassRawRange(
                        ref startRaw, ref endRaw,
                        evInfo.Segment, evInfo.Event);

                    var mzTrans = new MzTransition
                    {
                        Segment = evInfo.Segment,
                        Event = evInfo.Event,
                        StartMass = evInfo.StartMz,
                        StartMassRaw = startRaw,
                        EndMass = evInfo.EndMz,
                        EndMassRaw = endRaw,
                        Channel = evInfo.Channel
                    };

                    dataObj.Quantitative.MS.GetCompoundTableAndResult(
                        out MassCompoundResults? compResult, evInfo);

                    // A name is needed for each event, so the lookup is repeated here. An empty
                    // name falls back to the map, and a non-empty one is stored if its key is
                    // still free.
                    string baseName = (compResult?.Name ?? "").Trim();

                    if (string.IsNullOrEmpty(baseName))
                    {
                        string evKey = EventKey(evInfo);
                        if (_eventNameMap.TryGetValue(evKey, out var cachedName))
                            baseName = cachedName;
                    }
                    else
                    {
                        string evKey = EventKey(evInfo);
                        if (!_eventNameMap.ContainsKey(evKey))
                            _eventNameMap[evKey] = baseName;
                    }

                    // A non-success result skips only this event and does not fail the sample.
                    IoModuleResult chromResult = dataObj.MS.Chromatogram.GetChromatogrambyEvent(
                        out MassChromatogramObject? massChrom,
                        mzTrans,
                        true,
                        false);

                    if (chromResult == IoModuleResult.RESULT_SUCCESS)
                    {
                        var compound = ReadCompoundData(
                            massChrom!, evInfo, baseName, compId);
                        if (compound != null)
                        {
                            compounds.Add(compound);
                            compId++;
                        }
                    }
                }

                // When no event produced a trace, the raw TLM scan records are decoded directly.
                // That helper returns an empty list on any failure.
                if (compounds.Count == 0)
                    compounds.AddRange(ReadTlmChromatograms(dataObj));
                // The TIC is read after the raw-trace fallback and given the ID equal to the
                // count of compounds at that moment, which is the next free ID after them.
                var ticCompound = includeTicAndPressure
                    ? ReadTicChromatogram(dataObj, eventInfos, compounds.Count)
                    : null;

                // The pump traces get firstId equal to the count after the TIC is added, so their
                // IDs continue the sequence. For example, 5 compounds plus the TIC (ID 5) give
                // pump IDs starting at 6.
                if (includeTicAndPressure)
                {
                    if (ticCompound != null)
                        compounds.Add(ticCompound);
                    compounds.AddRange(
                        ReadPumpPressureChromatograms(dataObj, compounds.Count, _log));
                }

                return new Sample(sampleName, compounds);
            }
            catch
            {
                // Any failure in loading or reading discards all traces collected so far.
                return null;
            }
            finally
            {
                // Releases the loader's objects even when reading failed. Errors from the release
                // itself are ignored so they cannot replace the result.
                try { dataObj?.ReleaseAllObject(); } catch { }
            }
        }

        /// <summary>
        /// Builds a single "TIC" trace with the given ID. It first reads the file's own retention
        /// and TIC streams. If that storage or a stream cannot be opened, or no point results, it
        /// merges the per-event TIC chromatograms instead. It returns null when neither source
        /// yields a point or the fallback throws.
        /// </summary>
        private static CompoundData? ReadTicChromatogram(
            DataObject dataObj,
            IReadOnlyList<MassEventInfo> eventInfos,
            int id)
        {
            IStorage? rawStorage = null;
            try
            {
                dataObj.RootStorage.OpenStorage(
                    "TLM Raw Data",
                    null,
                    StgmReadShareExclusive,
                    IntPtr.Zero,
                    0,
                    out rawStorage);

                byte[] retention = ReadStorageStream(rawStorage, "Retention Time");
                byte[] intensity = ReadStorageStream(rawStorage, "TIC Data");
                // Retention times take 4 bytes per point and TIC values take 8, so the shorter
                // stream limits the count. For example, 400 retention bytes and 720 TIC bytes give
                // min(100, 90) = 90 points.
                int pointCount = Math.Min(retention.Length / 4, intensity.Length / 8);
                if (pointCount > 0)
                {
                    var compound = new CompoundData(
                        "TIC",
                        id,
                        "intensity array, number of detector counts",
                        true,
                        true);
                    compound.Points.Capacity = pointCount;
                    for (int i = 0; i < pointCount; i++)
                    {
                        // Dividing by 60000 turns the stored integer into minutes. For the
                        // intensity, only the first 4 bytes of each 8-byte entry are read, as an
                        // unsigned value.
                        double minutes = BitConverter.ToInt32(retention, i * 4) / 60000.0;
                        uint counts = BitConverter.ToUInt32(intensity, i * 8);
                        compound.Points.Add(new PointD(minutes, counts));
                    }
                    return compound;
                }
            }
            catch
            {
            }
            finally
            {
                // This also runs when the compound was returned above, so the storage is released
                // on every path.
                ReleaseComObject(rawStorage);
            }

            try
            {
                var points = new List<PointD>();
                // An event list can hold the same segment/event pair more than once. The set adds
                // each pair's TIC only once, since a repeat would duplicate every point.
                var seenEvents = new HashSet<(short Segment, short Event)>();

                foreach (var evInfo in eventInfos)
                {
                    var key = (evInfo.Segment, evInfo.Event);
                    if (!seenEvents.Add(key))
                        continue;

                    IoModuleResult ticResult = dataObj.MS.Chromatogram.GetTICChromatogram(
                        out MassChromatogramObject? massChrom,
                        evInfo.Segment,
                        evInfo.Event);

                    if (ticResult == IoModuleResult.RESULT_SUCCESS &&
                        massChrom?.RetTimeList != null &&
                        massChrom.ChromIntList != null)
                    {
                        // Lists of unequal length are cut to the shorter one rather than rejected.
                        int count = Math.Min(
                            massChrom.RetTimeList.Length,
                            massChrom.ChromIntList.Length);
                        for (int i = 0; i < count; i++)
                        {
                            points.Add(new PointD(
                                massChrom.RetTimeList[i] / 60000.0,
                                massChrom.ChromIntList[i]));
                        }
                    }
                }

                if (points.Count == 0)
                    return null;

                // Points are appended event by event, so they are sorted by time to form one
                // trace.
                points.Sort((a, b) => a.X.CompareTo(b.X));

                return new CompoundData(
                    "TIC",
                    id,
                    "intensity array, number of detector counts",
                    true,
                    true)
                { Points = points };
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one pressure trace per pump status channel described in the LSS metadata, with
        /// IDs counting up from firstId in the order added. A decode failure in one channel is
        /// logged and skips only that channel. A failure opening the storage, parsing the metadata
        /// or finding the decoder type clears the list and is logged once.
        /// </summary>
        private static List<CompoundData> ReadPumpPressureChromatograms(
            DataObject dataObj,
            int firstId,
            Action<string>? log)
        {
            var compounds = new List<CompoundData>();
            IStorage? lssStorage = null;

            try
            {
                dataObj.RootStorage.OpenStorage(
                    "LSS Raw Data",
                    null,
                    StgmReadShareExclusive,
                    IntPtr.Zero,
                    0,
                    out lssStorage);

                XDocument metadata;
                // The UTF-16 metadata stream is tried first. If it is missing, empty or not valid
                // XML, the ASCII variant is parsed instead, and a failure there ends the method
                // through the outer catch.
                try
                {
                    metadata = ParseMetadataXml(
                        ReadStorageStream(lssStorage, "2D Data Item U"),
                        Encoding.Unicode);
                }
                catch
                {
                    metadata = ParseMetadataXml(
                        ReadStorageStream(lssStorage, "2D Data Item"),
                        Encoding.ASCII);
                }

                // Keeps only DII items whose DK is "2" and whose DSID contains ".PUMP." and ends
                // with "ST#1", both compared case-insensitively. The other child values are
                // captured for the channel number and the label used below.
                var dataItems = metadata.Descendants()
                    .Where(x => x.Name.LocalName == "DII")
                    .Select(x => new
                    {
                        Element = x,
                        DataKind = XmlValue(x, "DK"),
                        ChannelText = XmlValue(x, "CN"),
                        RawChannelText = XmlValue(x, "RDC"),
                        DataSourceId = XmlValue(x, "DSID")
                    })
                    .Where(x => x.DataKind == "2" &&
                                x.DataSourceId.Contains(".PUMP.", StringComparison.OrdinalIgnoreCase) &&
                                x.DataSourceId.EndsWith("ST#1", StringComparison.OrdinalIgnoreCase))
                    .ToList();

                // The status log decoder is a loader type reached by name through reflection. A
                // missing type throws at once, and a missing member surfaces as an exception on
                // first use.
                Assembly loaderAssembly = typeof(DataObject).Assembly;
                Type converterType = loaderAssembly.GetType(
                    "Calvetix.LabSolutions.IO.Generic.ConvertChromato",
                    throwOnError: true)!;
                MethodInfo open = converterType.GetMethod(
                    "convraw_open_chrmt_read",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                MethodInfo get = converterType.GetMethod(
                    "convraw_get_chrmt_dt",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                MethodInfo close = converterType.GetMethod(
                    "convraw_close_chrmt_read",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;

                // The open method takes the chromatogram buffer by reference in its fourth
                // parameter, so GetElementType yields the buffer's own type.
                Type chromType = open.GetParameters()[3].ParameterType.GetElementType()!;
                MethodInfo clear = chromType.GetMethod(
                    "Clear",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                FieldInfo lengthField = chromType.GetField(
                    "chrmt_len",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                FieldInfo widthField = chromType.GetField(
                    "width",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                FieldInfo valueField = chromType.GetField(
                    "dt",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;

                foreach (var item in dataItems)
                {
                    // The channel number comes from RDC when RDC has text and from CN otherwise.
                    // Unparsable, zero or negative values skip the item without logging.
                    if (!int.TryParse(
                        string.IsNullOrWhiteSpace(item.RawChannelText)
                            ? item.ChannelText
                            : item.RawChannelText,
                        out int channel) || channel <= 0)
                    {
                        continue;
                    }

                    var axis1 = item.Element.Descendants()
                        .FirstOrDefault(x =>
                            x.Name.LocalName == "Axis" &&
                            (string?)x.Attribute("ID") == "0");
                    var axis2 = item.Element.Descendants()
                        .FirstOrDefault(x =>
                            x.Name.LocalName == "Axis" &&
                            (string?)x.Attribute("ID") == "1");

                    // The unit comes from the first axis (ID 0) and defaults to MPa. It only goes
                    // into the trace description.
                    string unit = axis1?.Descendants()
                        .FirstOrDefault(x => x.Name.LocalName == "Unit")?.Value.Trim()
                        ?? "MPa";
                    // Each factor takes its default when its element is missing or unreadable: CF,
                    // GF and the first axis VF default to 1, and the second axis VF defaults to
                    // 60000.
                    double ordinateFactor = ParseSerializedDouble(
                        XmlValue(item.Element, "CF"), 1.0);
                    double presentationFactor = ParseSerializedDouble(
                        XmlValue(item.Element, "GF"), 1.0);
                    double ordinateScale = ParseSerializedDouble(
                        axis1?.Descendants()
                            .FirstOrDefault(x => x.Name.LocalName == "VF")?.Value,
                        1.0);
                    double axisScale = ParseSerializedDouble(
                        axis2?.Descendants()
                            .FirstOrDefault(x => x.Name.LocalName == "VF")?.Value,
                        60000.0);
                    // Both VF values are used as divisors below, so a zero scale skips the item
                    // instead of producing infinite or NaN points.
                    if (Math.Abs(ordinateScale) < double.Epsilon ||
                        Math.Abs(axisScale) < double.Epsilon)
                    {
                        continue;
                    }

                    IStream? stream = null;
                    object? chromatogramReader = null;
                    object? chromatogram = null;
                    bool opened = false;

                    try
                    {
                        lssStorage.OpenStream(
                            $"StatusLog Ch{channel}",
                            IntPtr.Zero,
                            StgmReadShareExclusive,
                            0,
                            out stream);

                        // A fresh decoder and buffer are made for each channel, and the buffer is
                        // cleared before it is handed to the open method.
                        chromatogramReader = Activator.CreateInstance(converterType, true)!;
                        chromatogram = Activator.CreateInstance(chromType)!;
                        clear.Invoke(chromatogram, null);

                        // Reflection copies by-reference results back into the argument array, so
                        // the buffer is reread from openArgs[3]; this matters when the buffer type
                        // is a value type. A non-success result skips the channel, and the finally
                        // block still runs.
                        object?[] openArgs = { (short)0, false, stream, chromatogram, 0 };
                        object openResult = open.Invoke(chromatogramReader, openArgs)!;
                        chromatogram = openArgs[3];
                        if (!Equals(openResult, IoModuleResult.RESULT_SUCCESS))
                            continue;
                        opened = true;

                        // The point count and sampling width come from the buffer filled by the
                        // open call, and either being zero skips the channel. The checked cast
                        // below throws for counts above int.MaxValue, and the channel's catch logs
                        // that.
                        uint pointCount = (uint)lengthField.GetValue(chromatogram)!;
                        uint interval = (uint)widthField.GetValue(chromatogram)!;
                        if (pointCount == 0 || interval == 0)
                            continue;

                        // The pump letter taken from the DSID names the trace, e.g. "Pump B
                        // Pressure" for pump index 2.
                        string gradientChannel = PumpLabel(item.DataSourceId, channel);
                        var pressure = new CompoundData(
                            $"Pump {gradientChannel} Pressure",
                            firstId + compounds.Count,
                            $"pressure array, {unit}",
                            false,
                            true)
                        { Points = new List<PointD>(checked((int)pointCount)) };

                        // Each point is decoded by index, and the buffer is reread from getArgs[1]
                        // for the same reason as with open. A failed decode throws, so the
                        // channel's partial trace is dropped and logged.
                        for (uint pointIndex = 0; pointIndex < pointCount; pointIndex++)
                        {
                            object?[] getArgs = { stream, chromatogram, pointIndex };
                            object getResult = get.Invoke(chromatogramReader, getArgs)!;
                            chromatogram = getArgs[1];
                            if (!Equals(getResult, IoModuleResult.RESULT_SUCCESS))
                            {
                                throw new InvalidDataException(
                                    $"StatusLog Ch{channel} decode failed at point {pointIndex}.");
                            }

                            int raw = (int)valueField.GetValue(chromatogram)!;
                            // Time is the index times the width, divided by the second axis VF.
                            // The value is the raw reading times CF and GF, divided by the first
                            // axis VF. For example, index 120, width 500 and VF 60000 give 1.0
                            // minute, and raw 1500 with CF = GF = 1 and VF 100 gives 15.
                            double minutes = pointIndex * interval / axisScale;
                            double value = raw * ordinateFactor * presentationFactor / ordinateScale;
                            pressure.Points.Add(new PointD(minutes, value));
                        }

                        if (pressure.Points.Count > 0)
                            compounds.Add(pressure);
                    }
                    catch (Exception ex)
                    {
                        // Per-channel failures are logged with the innermost exception message and
                        // do not stop the remaining channels.
                        log?.Invoke(
                            $"[WARN] StatusLog Ch{channel} のポンプ圧力を読み取れませんでした：" +
                            ex.GetBaseException().Message);
                    }
                    finally
                    {
                        // Close is called only after a successful open, and its own errors are
                        // ignored so they cannot hide the real outcome. The stream is released
                        // afterwards whether or not the open succeeded.
                        if (opened &&
                            chromatogramReader != null &&
                            chromatogram != null &&
                            stream != null)
                        {
                            try
                            {
                                object?[] closeArgs = { stream, chromatogram };
                                close.Invoke(chromatogramReader, closeArgs);
                            }
                            catch
                            {
                            }
                        }
                        if (stream != null && Marshal.IsComObject(stream))
                        {
                            try { Marshal.FinalReleaseComObject(stream); } catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Traces already built are dropped, so a metadata or reflection failure returns an
                // empty list.
                compounds.Clear();
                log?.Invoke("[WARN] ポンプ圧力のメタデータを読み取れませんでした：" + ex.GetBaseException().Message);
            }
            finally
            {
                // This runs on every path, including failures before the storage was opened, since
                // ReleaseComObject ignores null.
                ReleaseComObject(lssStorage);
            }

            return compounds;
        }

        /// <summary>
        /// Decodes the bytes and strips leading and trailing NUL, byte-order-mark and whitespace
        /// characters before parsing. An empty result throws so that the caller's ASCII fallback or
        /// outer catch takes over.
        /// </summary>
        private static XDocument ParseMetadataXml(byte[] bytes, Encoding encoding)
        {
            string text = encoding.GetString(bytes).Trim('\0', '\uFEFF', ' ', '\r', '\n', '\t');
            if (string.IsNullOrWhiteSpace(text))
                throw new InvalidDataException("2D Data Item metadata is empty.");
            return XDocument.Parse(text);
        }

        /// <summary>
        /// Returns the trimmed text of the first direct child with the given local name, ignoring
        /// namespaces. A null parent or missing child gives an empty string, so callers can compare
        /// and parse without null checks.
        /// </summary>
        private static string XmlValue(XElement? parent, string localName) =>
            parent?.Elements().FirstOrDefault(x => x.Name.LocalName == localName)?.Value.Trim() ??
            "";

        /// <summary>
        /// Tries the text first as a hex dump of exactly 8 bytes, read as a double in the machine's
        /// byte order, then as an invariant-culture decimal. It returns fallback when both fail or
        /// the text is empty. Hex that decodes to another length, or text that is not hex, falls
        /// through to the decimal parse; e.g. "2.5" yields 2.5.
        /// </summary>
        private static double ParseSerializedDouble(string? text, double fallback)
        {
            text = text?.Trim();
            if (string.IsNullOrEmpty(text))
                return fallback;

            try
            {
                byte[] bytes = Convert.FromHexString(text);
                if (bytes.Length == sizeof(double))
                    return BitConverter.ToDouble(bytes, 0);
            }
            catch
            {
            }

            return double.TryParse(
                text,
                NumberStyles.Float,
                CultureInfo.InvariantCulture,
                out double value)
                    ? value
                    : fallback;
        }

        /// <summary>
        /// Turns the number after ".PUMP." in the data source ID into a letter for 1 to 26 and
        /// keeps larger numbers as digits. For example, "X.PUMP.2.ST#1" gives "B" and
        /// "X.PUMP.27.ST#1" gives "27". Without a usable number it returns the channel number.
        /// </summary>
        private static string PumpLabel(string dataSourceId, int channel)
        {
            int pump = dataSourceId.IndexOf(
                ".PUMP.",
                StringComparison.OrdinalIgnoreCase);
            if (pump >= 0)
            {
                string suffix = dataSourceId[(pump + ".PUMP.".Length)..];
                int end = suffix.IndexOf('.');
                string text = end >= 0 ? suffix[..end] : suffix;
                if (int.TryParse(text, out int pumpIndex) && pumpIndex >= 1)
                    return pumpIndex <= 26 ? ((char)('A' + pumpIndex - 1)).ToString() : pumpIndex.ToString();
            }

            return channel.ToString();
        }

        /// <summary>
        /// Decodes every scan record from the TLM raw storage into traces; ReadSample uses it only
        /// when the loader produced no event chromatograms. Each scan adds one point per trace,
        /// grouped by event number, trace index and both Q values. Each new group becomes a trace
        /// whose ID is its 0-based order of first appearance. Any exception empties the result.
        /// </summary>
        private static List<CompoundData> ReadTlmChromatograms(DataObject dataObj)
        {
            var compounds = new List<CompoundData>();
            IStorage? storage = null;

            try
            {
                dataObj.RootStorage.OpenStorage(
                    "TLM Raw Data",
                    null,
                    StgmReadShareExclusive,
                    IntPtr.Zero,
                    0,
                    out storage);

                byte[] index = ReadStorageStream(storage, "Spectrum Index");
                byte[] retention = ReadStorageStream(storage, "Retention Time");
                byte[] rawData = ReadStorageStream(storage, "MS Raw Data");
                byte[] parameters = ReadStorageStream(storage, "Mass Parameters");
                // Each scan has a 4-byte retention time and a 24-byte index entry, so the shorter
                // stream limits the scan count.
                int pointCount = Math.Min(
                    retention.Length / sizeof(Int32),
                    index.Length / 24);

                if (pointCount == 0 || rawData.Length == 0)
                    return compounds;

                // Event infos are grouped by event number so that GenerateTlmID searches only the
                // candidates for the decoded event.
                var events = ReadTlmEventInfo(dataObj, parameters)
                    .GroupBy(x => (int)x.Event)
                    .ToDictionary(
                        x => x.Key,
                        x => x.ToList());

                var compoundNames = ReadTlmCompoundNames(dataObj);

                // The scan decoder is a loader type used through reflection, and one instance is
                // reused for all scans. Its getters are called right after each conversion, so
                // they report that record.
                Assembly loaderAssembly = typeof(DataObject).Assembly;
                Type acquisitionType = loaderAssembly.GetType(
                    "Calvetix.LabSolutions.IO.MassRawData.Tlm.Tlm8030AcqData",
                    throwOnError: true)!;
                object acquisition = Activator.CreateInstance(acquisitionType, true)!;
                MethodInfo convert = acquisitionType.GetMethod(
                    "ConvertRawDataToAcq",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                MethodInfo eventFn = acquisitionType.GetMethod(
                    "GetEventNo",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                MethodInfo countFn = acquisitionType.GetMethod(
                    "GetSIMDataCount",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                MethodInfo q1Fn = acquisitionType.GetMethod(
                    "GetSIMDataQ1Mz",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                MethodInfo q3Fn = acquisitionType.GetMethod(
                    "GetSIMDataQ3Mz",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;
                MethodInfo intensityFn = acquisitionType.GetMethod(
                    "GetSIMDataIntensity",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;

                var traces = new Dictionary<TlmTraceKey, CompoundData>();
                for (int i = 0; i < pointCount; i++)
                {
                    // In each 24-byte entry, the record size is read from byte 0 and the record
                    // offset from byte 8; e.g. scan 2 uses bytes 48–51 and 56–63. The checked
                    // casts throw on values that do not fit, and that empties the whole result.
                    int entry = i * 24;
                    int raw = checked((int)BitConverter.ToUInt32(index, entry));
                    long start = checked((long)BitConverter.ToUInt64(index, entry + 8));

                    // Non-positive sizes and offsets outside the int range skip the scan.
                    if (raw <= 0 || start < 0 || start > int.MaxValue)
                        continue;

                    int offset = (int)start;
                    // The test is written as a subtraction so it cannot overflow. For example,
                    // with 1000 data bytes and a 200-byte record, offset 801 is skipped because
                    // 801 > 800.
                    if (offset > rawData.Length - raw)
                        continue;

                    // Scans that fail to convert are skipped rather than ending the decode.
                    byte[] record = ExpandTlmRecord(rawData, offset, raw);
                    if (!Equals(
                        convert.Invoke(acquisition, new object[] { record }),
                        IoModuleResult.RESULT_SUCCESS))
                    {
                        continue;
                    }

                    int eventNo = checked((int)(uint)eventFn.Invoke(acquisition, null)!);
                    int traceCount = checked((int)(uint)countFn.Invoke(acquisition, null)!);
                    // All traces of this scan share one time, converted to minutes the same way as
                    // the TIC.
                    double minutes = BitConverter.ToInt32(retention, i * 4) / 60000.0;

                    for (int trace = 0; trace < traceCount; trace++)
                    {
                        uint traceIndex = checked((uint)trace);
                        int q1 = checked((int)(uint)q1Fn.Invoke(acquisition, new object[] { traceIndex })!);
                        int q3 = checked((int)(uint)q3Fn.Invoke(acquisition, new object[] { traceIndex })!);
                        double value = (uint)intensityFn.Invoke(acquisition, new object[] { traceIndex, false })!;
                        // Including Q1 and Q3 in the key keeps transitions apart even when they
                        // share a trace index within an event.
                        var key = new TlmTraceKey(eventNo, trace, q1, q3);
                        if (!traces.TryGetValue(key, out var compound))
                        {
                            // The ID is the number of traces before this one, so IDs start at 0
                            // and follow first appearance.
                            compound = new CompoundData(
                                GenerateTlmID(eventNo, trace, q1, q3, events, compoundNames),
                                traces.Count,
                                "intensity array, number of detector counts",
                                true,
                                false);
                            traces.Add(key, compound);
                            compounds.Add(compound);
                        }
                        compound.Points.Add(new PointD(minutes, value));
                    }
                }
            }
            catch
            {
                // A failure at any step drops all traces, so the caller receives either the full
                // decode or nothing.
                compounds.Clear();
            }
            finally
            {
                ReleaseComObject(storage);
            }

            return compounds;
        }

        /// <summary>
        /// Returns the compound name for each event number from the processing compound table,
        /// keeping the first non-empty name per event. Before connecting the processing object, it
        /// sets two private fields on the DataObject base type to mark the mass type as ACQ and as
        /// already checked. These values stay on dataObj afterwards. Any failure yields an empty
        /// map.
        /// </summary>
        private static Dictionary<int, string> ReadTlmCompoundNames(DataObject dataObj)
        {
            var names = new Dictionary<int, string>();
            MassDataProcObject? massDataProc = null;

            try
            {
                Type dataObjectType = typeof(DataObject).BaseType!;
                dataObjectType
                    .GetField(
                        "_massType",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!
                    .SetValue(dataObj, MassType.ACQ);
                dataObjectType
                    .GetField(
                        "_checkedMassType",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!
                    .SetValue(dataObj, true);

                massDataProc = new MassDataProcObject();
                massDataProc.ConnectFileObj(dataObj);
                // The table is requested from index 1 through the reported count, and a count of
                // zero or less means no names.
                short compoundCount = massDataProc.GetCompoundCount();
                if (compoundCount <= 0)
                    return names;

                if (!Equals(
                        massDataProc.GetCompoundTable(
                            out List<MassCompoundTable>? table,
                            1,
                            compoundCount,
                            false),
                        IoModuleResult.RESULT_SUCCESS) ||
                    table == null)
                {
                    return names;
                }

                foreach (var item in table)
                {
                    string name = (item.Name ?? "").Trim();
                    if (!string.IsNullOrEmpty(name) && !names.ContainsKey(item.EventNo))
                        names.Add(item.EventNo, name);
                }
            }
            catch
            {
                names.Clear();
            }
            finally
            {
                // Disconnects on every path. A failure in the disconnect is ignored, so names
                // already read are still returned.
                try { massDataProc?.DisconnectFileObj(); } catch { }
            }

            return names;
        }

        /// <summary>
        /// Creates the loader's TLM parameter object through reflection, deserializes the Mass
        /// Parameters bytes into it and reads its event list. A non-success deserialize or a null
        /// list gives an empty list. Exceptions, such as a missing type, propagate to
        /// ReadTlmChromatograms.
        /// </summary>
        private static List<MassEventInfo> ReadTlmEventInfo(
            DataObject dataObj,
            byte[] parameterBytes)
        {
            Assembly loaderAssembly = typeof(DataObject).Assembly;
            Type parametersType = loaderAssembly.GetType(
                "Calvetix.LabSolutions.IO.MassParameters.TlmParametersObject",
                throwOnError: true)!;
            Calvetix.LabSolutions.IO.MassParameters.MassParametersObject parameters =
                (Calvetix.LabSolutions.IO.MassParameters.MassParametersObject)
                Activator.CreateInstance(parametersType, true)!;
            MethodInfo deserialize = parametersType.GetMethod(
                "DeserializeMassParameters",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!;

            if (!Equals(
                    deserialize.Invoke(parameters, new object[] { parameterBytes }),
                    IoModuleResult.RESULT_SUCCESS))
            {
                return new List<MassEventInfo>();
            }

            parameters.GetEventInfo(out List<MassEventInfo>? events);
            return events ?? new List<MassEventInfo>();
        }

        /// <summary>
        /// Opens the named stream, sizes a buffer from its reported length and reads it in one
        /// call. A negative size or one above int.MaxValue throws, and a zero-length stream returns
        /// an empty array without reading. Open or read failures propagate to the caller, and the
        /// stream is released in every case.
        /// </summary>
        private static byte[] ReadStorageStream(IStorage storage, string streamName)
        {
            IStream? stream = null;
            try
            {
                storage.OpenStream(
                    streamName,
                    IntPtr.Zero,
                    StgmReadShareExclusive,
                    0,
                    out stream);

                stream.Stat(out var statistics, 1);
                if (statistics.cbSize < 0 || statistics.cbSize > int.MaxValue)
                    throw new InvalidDataException($"Invalid stream size: {streamName}");

                var data = new byte[(int)statistics.cbSize];
                // The byte count actually read is not requested, so the buffer is returned at the
                // size the stream reported.
                if (data.Length > 0)
                    stream.Read(data, data.Length, IntPtr.Zero);
                return data;
            }
            finally
            {
                ReleaseComObject(stream);
            }
        }

        /// <summary>
        /// Null and non-COM values are ignored and release errors are swallowed, so this can be
        /// called from finally blocks on objects that may never have been opened.
        /// </summary>
        private static void ReleaseComObject(object? value)
        {
            if (value == null || !Marshal.IsComObject(value))
                return;

            try
            {
                Marshal.FinalReleaseComObject(value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a standalone copy of one scan record, inflating it when it starts with the -1
        /// marker. A compressed record holds the marker, the expanded size and the compressed size
        /// as 4-byte integers, followed by zlib data. For example, size 112 with expanded 400 and
        /// compressed 100 is accepted because 100 &lt;= 112 - 12.
        /// </summary>
        private static byte[] ExpandTlmRecord(byte[] raw, int offset, int size)
        {
            if (size >= 12 && BitConverter.ToInt32(raw, offset) == -1)
            {
                int uncompressedSize = BitConverter.ToInt32(raw, offset + 4);
                int compressedSize = BitConverter.ToInt32(raw, offset + 8);
                // Rejects negative sizes, and compressed data that would run past the record,
                // before any decompression.
                if (uncompressedSize < 0 ||
                    compressedSize < 0 ||
                    compressedSize > size - 12)
                {
                    throw new InvalidDataException("Invalid compressed TLM record.");
                }

                using var compressed = new MemoryStream(raw, offset + 12, compressedSize, false);
                using var zlib = new ZLibStream(compressed, CompressionMode.Decompress);
                using var expanded = new MemoryStream(uncompressedSize);
                zlib.CopyTo(expanded);
                byte[] result = expanded.ToArray();
                // The inflated length must match the header exactly. A mismatch throws and ends
                // the whole TLM decode.
                if (result.Length != uncompressedSize)
                    throw new InvalidDataException("TLM record length mismatch.");
                return result;
            }

            // Uncompressed records are copied too, since the decoder call takes a whole array that
            // starts at the record.
            byte[] copy = new byte[size];
            Buffer.BlockCopy(raw, offset, copy, 0, size);
            return copy;
        }

        /// <summary>
        /// Builds a trace name from an optional compound name, then "##" and a transition text. The
        /// event info is chosen from the decoded event's group, in this order: Q values within 1 of
        /// StartMz and EndMz divided by 100, then a matching channel, then the first in the group.
        /// With an event info the CE is appended; without one, the event number and the 1-based
        /// trace index are.
        /// </summary>
        private static string GenerateTlmID(
            int eventNo,
            int channel,
            int q1,
            int q3,
            Dictionary<int, List<MassEventInfo>> eventInfoMap,
            Dictionary<int, string> compoundNames)
        {
            MassEventInfo? eventInfo = null;
            if (eventInfoMap.TryGetValue(eventNo, out var candidates))
            {
                eventInfo = candidates.FirstOrDefault(x =>
                    Math.Abs(x.StartMz / 100 - q1) <= 1 &&
                    Math.Abs(x.EndMz / 100 - q3) <= 1);
                eventInfo ??= candidates.FirstOrDefault(x => x.Channel == channel);
                eventInfo ??= candidates.FirstOrDefault();
            }

            // q1 and q3 are divided by 100 for display; e.g. 12345 shows as "123.45" and 25000 as
            // "250".
            string transition = "Q1=" + TrimMz(q1 / 100.0) + " Q3=" + TrimMz(q3 / 100.0);
            if (eventInfo != null)
            {
                // CE is floored and printed with an explicit sign: 24.6 gives "+24", -12.3 gives
                // "-13" and 0.4 gives "0".
                double ce = Math.Floor(eventInfo.CE);
                string sign = ce > double.Epsilon ? "+" :
                              ce < -double.Epsilon ? "-" : "";
                transition += $" CE={sign}{Math.Abs(ce):0}";
            }
            else
            {
                transition += $" Event={eventNo} Ch={channel + 1}";
            }

            return (compoundNames.TryGetValue(eventNo, out string? name) ? name + " " : "") +
                   "##" + transition;
        }

        /// <summary>
        /// Key shared by both passes in ReadSample; e.g. segment 1 and event 3 give "1|3".
        /// </summary>
        private static string EventKey(MassEventInfo e) =>
            $"{e.Segment}|{e.Event}";

        /// <summary>
        /// Copies the chromatogram into a trace named "&lt;name&gt; ##" plus GenerateID, or only
        /// "##..." when there is no name, with ID compId - 1. Returns null when either list is
        /// missing or the shorter list is empty, which tells ReadSample not to advance compId.
        /// </summary>
        private static CompoundData? ReadCompoundData(
            MassChromatogramObject massChrom,
            MassEventInfo eventInfo,
            string baseName,
            short compId)
        {
            CompoundData compound = new CompoundData(
                (string.IsNullOrEmpty(baseName) ? "" : baseName + " ") + "##" + GenerateID(eventInfo),
                compId - 1,
                "intensity array, number of detector counts",
                true,
                false);

            int[]? retentionList = massChrom.RetTimeList;
            int[]? intensityList = massChrom.ChromIntList;
            if (retentionList == null || intensityList == null)
                return null;

            int totalPoints = Math.Min(retentionList.Length, intensityList.Length);
            if (totalPoints == 0)
                return null;

            compound.Points.Capacity = totalPoints;
            for (int i = 0; i < totalPoints; i++)
            {
                double minutes = retentionList[i] / 60000.0;
                double counts = intensityList[i];
                compound.Points.Add(new PointD(minutes, counts));
            }
            return compound;
        }

        private static string GenerateID(MassEventInfo eventInfo)
        {
            // Here StartMz and EndMz are divided by 10000, unlike the TLM values divided by 100 in
            // GenerateTlmID; e.g. 1234500 becomes 123.45. CE follows the same floor and sign rule
            // as GenerateTlmID.
            double q1 = eventInfo.StartMz / 10000.0;
            double q3 = eventInfo.EndMz / 10000.0;
            double ce = Math.Floor(eventInfo.CE);
            string sign = ce > double.Epsilon ? "+" :
                          ce < -double.Epsilon ? "-" :
                          "";

            return $"Q1={TrimMz(q1)} Q3={TrimMz(q3)} CE={sign}{Math.Abs(ce):0}";
        }

        /// <summary>
        /// Prints whole values as integers and other values with up to four decimals in invariant
        /// culture; e.g. 250.0 gives "250" and 123.456789 gives "123.4568".
        /// </summary>
        private static string TrimMz(double v)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            return v % 1.0 != 0.0
                ? v.ToString("0.####", culture)
                : ((int)v).ToString(culture);
        }

        /// <summary>
        /// Value equality of the record struct lets it act as the dictionary key that merges points
        /// of the same transition across scans.
        /// </summary>
        private readonly record struct TlmTraceKey(
            int EventNo,
            int Channel,
            int Q1,
            int Q3);
    }
}
