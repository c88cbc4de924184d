/*
 * Loads test cases for I/O module methods from CSV files and checks a method's output against them
 * by reflection. The constructor treats each subfolder of each given directory as one test
 * resource. ExtractTestResource reads that subfolder's first CSV through parseCSV, which returns
 * cells by column. Each column becomes a FunctionTestResourse stored in TestContext under its
 * method name. Before RunMethodTest, a test can register per-method name converters, value
 * converters and ignored items, and RunMethodTest consults them for each expected value it
 * compares as a string.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;

namespace TestIoModule
{
    internal class IOModuleTestHelper
    {
        /// <summary>
        /// Holds an int-to-double function that RunMethodTest applies to a property's integer value
        /// before comparing; the stored type is not consulted by DoConvert.
        /// </summary>
        public class ValueConverter
        {
            // t represents the data type (i.e. int, double)
            // convertFunc represents the convert function which converts source int32 to destination double
            public Type t;
            private Func<int, double> convertFunc;
            public ValueConverter(Type type, Func<int, double> convertFunc)
            {
                t = type;
                this.convertFunc = convertFunc;
            }

            public double DoConvert(int obj)
            {
                return convertFunc(obj);
            }
        }

        /// <summary>
        /// One test case from one CSV column: cell 0 is the call text, cell 1 a data path relative
        /// to the test folder, and later cells are expected outputs.
        /// </summary>
        public class FunctionTestResourse
        {
            public string MethodName { get; private set; }
            public string DataSourcePath { get; private set; }
            public string[] ParamsList { get; private set; }
            public Dictionary<string, string> ExpectedOutputValues { get; private set; }
            public FunctionTestResourse()
            {
                ExpectedOutputValues = new Dictionary<string, string>();
            }

            /// <summary>
            /// MethodName is the text between the first '=' and the first '(', and the parameters
            /// are the text between '(' and ')' split on commas, so "r = ReadPeak(1, 2)" gives
            /// ReadPeak with 1 and 2; with no '=' the name starts at index 0. "M()" yields one
            /// empty parameter, which RunMethodTest drops. The column needs at least two cells, and
            /// the result is always true.
            /// </summary>
            public Boolean ParseFromList(List<string> column, string rootPath)
            {
                MethodName = column[0].Substring(column[0].IndexOf("=") + 1, column[0].IndexOf("(") - column[0].IndexOf("=") - 1).Trim();
                ParamsList = column[0].Substring(column[0].IndexOf("(") + 1, column[0].IndexOf(")") - column[0].IndexOf("(") - 1).Split(',');
                ParamsList = ParamsList.Select(s => s.Trim()).ToArray();
                DataSourcePath = Path.Combine(rootPath, column[1].Trim());
                foreach (string s in column.GetRange(2, column.Count - 2))
                {
                    // Only cells that start with "->" and hold a ':' are expectations; a cell that
                    // mentions Count is kept only when it also names an item in brackets.
                    if (s.StartsWith("->")
                        && s.Contains(":")
                        && s.Contains("->")
                        && (!s.Contains("Count") || s.Contains("[")))
                    {
                        string name;
                        string value;
                        // Two-colon form: for "->Peak:Height,unit:12" the parts are "->Peak",
                        // "Height,unit" and "12", so the name is Height (the text before the last
                        // comma) and the value is 12, which is only trimmed.
                        if (s.Split(':').Length == 3 && s.Split(':')[1].Contains(","))
                        {
                            name = s.Split(':')[1].Substring(0, s.Split(':')[1].LastIndexOf(',')).Trim();
                            value = s.Split(':')[2].Trim();
                        }
                        else
                        {
                            // One-colon form: a bracketed name wins, so "->Count[Area]:5" gives
                            // Area; otherwise the name runs from after "->" to the first colon.
                            // The value loses all spaces and NUL characters, so "->Height: 1 2"
                            // gives 12, matching how getPropertyValue strips scalars.
                            if (s.Contains("["))
                            {
                                name = s.Substring(s.IndexOf("[") + 1, s.IndexOf("]") - s.IndexOf("[") - 1).Trim();
                            }
                            else
                            {
                                name = s.Substring(2, s.IndexOf(":") - 2).Trim();
                            }
                            value = s.Substring(s.IndexOf(":") + 1).Replace(" ", string.Empty).Replace("\0", "").Trim();
                        }
                        // The first expectation for a name wins; later cells with the same name
                        // are dropped.
                        if (!ExpectedOutputValues.ContainsKey(name))
                        {
                            ExpectedOutputValues.Add(name, value);
                        }
                    }
                }
                return true;
            }
        }

        public bool ShowCompareDetail { get; set; }

        private readonly string[] _testDirectorirs;

        // Dictionary<methodName, Dictionary<displayName, realName>>
        private Dictionary<string, Dictionary<string, string>> _propertyNameConverter;

        // Dictionary<methodName, Dictionary<property, ValueConverter<convertedType, Func<int, convertedValue>>>
        private Dictionary<string, Dictionary<string, ValueConverter>> _propertyValueConverter;

        /// <summary>
        /// Per method name, the CSV item names that RunMethodTest skips; they are matched before
        /// name conversion.
        /// </summary>
        private Dictionary<string, HashSet<string>> _itemIngore;

        /// <summary>
        /// Maps each method name to its test cases. Inside this class the name hides NUnit's
        /// TestContext, which is why PrintMessage writes it out in full.
        /// </summary>
        public Dictionary<string, List<FunctionTestResourse>> TestContext { get; }

        /// <summary>
        /// Each immediate subfolder must hold at least one CSV file, because ExtractTestResource
        /// takes the first match by index.
        /// </summary>
        public IOModuleTestHelper(string[] testDirectories)
        {
            TestContext = new Dictionary<string, List<FunctionTestResourse>>();
            _itemIngore = new Dictionary<string, HashSet<string>>();
            _propertyNameConverter = new Dictionary<string, Dictionary<string, string>>();
            _propertyValueConverter = new Dictionary<string, Dictionary<string, ValueConverter>>();
            _testDirectorirs = testDirectories;
            foreach (var dir in _testDirectorirs)
            {
                var testDirList = Directory.GetDirectories(dir);
                foreach (string testDir in testDirList)
                {
                    ExtractTestResource(testDir);
                }
            }

        }

        /// <summary>
        /// Returns the file by column: the first line opens one list per field, and each kept later
        /// line appends its non-empty fields to the list at the same index. Because empty cells are
        /// skipped, later values move up within a column. A line with more fields than the first
        /// line indexes past the list.
        /// </summary>
        static List<List<string>> parseCSV(string filePath)
        {
            // Splits on commas outside double quotes and drops the quote characters, so a,"b,c"
            // gives a and b,c; empty fields in the middle stay as empty strings, while a trailing
            // empty field is dropped.
            string[] parseLine(string line)
            {
                Boolean isInValue = false;
                List<string> rtn = new List<string>();
                string currentString = "";
                foreach (var c in line)
                {
                    if (c == '"')
                    {
                        isInValue = !isInValue;
                    }
                    else if (c == ',' && !isInValue)
                    {
                        rtn.Add(currentString.Trim());
                        currentString = "";
                    }
                    else
                    {
                        currentString += c.ToString();
                    }
                }

                if (currentString.Trim().Length > 0)
                {
                    rtn.Add(currentString.Trim());
                }
                return rtn.ToArray();
            }


            List<List<string>> columns = new List<List<string>>();

            using (StreamReader sr = new StreamReader(filePath))
            {
                string line = sr.ReadLine();
                foreach (var s in parseLine(line))
                {
                    List<string> c = new List<string>();
                    c.Add(s.Trim());
                    columns.Add(c);
                }

                int counter = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    // The two lines after the header are always kept, which supplies the call and
                    // data path cells; from the fourth line on, only lines with "->" and ':' are
                    // read.
                    if (counter > 1 && (!line.Contains("->") || !line.Contains(":")))
                    {
                        continue;
                    }
                    string[] items = parseLine(line);
                    for (int i = 0; i < items.Length; i++)
                    {
                        if (items[i].Trim().Length != 0)
                        {
                            columns[i].Add(items[i].Trim());
                        }
                    }

                    counter++;
                }
            }
            return columns;
        }

        /// <summary>
        /// True only when the object's generic definition is List&lt;T&gt;; arrays, other
        /// collections and non-generic subclasses give false.
        /// </summary>
        private static Boolean IsList(object o)
        {
            if (o == null)
            {
                return false;
            }
            else
            {
                return o is IList && o.GetType().IsGenericType
                    && o.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>));
            }
        }

        /// <summary>
        /// Builds the string compared with the CSV: dictionaries are read by key, and any other
        /// object is read by reflecting on the named property, with a fallback search through the
        /// listed child properties.
        /// </summary>
        static string getPropertyValue(string methodDisplayName, string propertyName, object obj, string[] childProperties)
        {
            string seperater = ",";
            if (obj is IDictionary i)
            {
                // A key that parses as a non-negative short or int is looked up as that number,
                // short first; any other key is looked up as a string.
                if (short.TryParse(propertyName, out short shortKey) && shortKey >= 0)
                {
                    return i[shortKey].ToString();
                }
                else if (int.TryParse(propertyName, out int intKey) && intKey >= 0)
                {
                    return i[intKey].ToString();
                }
                else
                {
                    return i[propertyName].ToString();
                }

            }
            else
            {
                // A List output is compared through its first element only, so the list must not
                // be empty.
                if (IsList(obj))
                {
                    obj = ((IList)obj)[0];
                }

                PropertyInfo thisObjPropertyInfo = obj.GetType().GetProperty(propertyName);

                // Check if dependency property can be found in child objects
                if (thisObjPropertyInfo == null && childProperties != null)
                {
                    foreach (string childName in childProperties)
                    {
                        PropertyInfo childPropInfo = obj.GetType().GetProperty(childName);
                        if (childPropInfo != null)
                        {
                            object childObj = childPropInfo.GetValue(obj, null);
                            if (childObj != null)
                            {
                                if (IsList(childObj) && ((IList)childObj).Count > 0)
                                {
                                    childObj = ((IList)childObj)[0];
                                }

                                var dependedChildPropInfo = childObj.GetType().GetProperty(propertyName);
                                if (childPropInfo != null && dependedChildPropInfo != null)
                                {
                                    thisObjPropertyInfo = dependedChildPropInfo;
                                    obj = childObj;
                                }
                            }
                        }
                    }
                }

                // If neither the object nor any listed child has the property, the property info
                // is still null and this call throws, so every CSV name must resolve after name
                // conversion.
                var value = thisObjPropertyInfo.GetValue(obj, null);

                // リストは要素の個数とする
                if (IsList(value))
                {
                    return ((IList)value).Count.ToString();
                }

                StringBuilder output = new StringBuilder();
                // The property is looked up again on obj, which may now be the child. Array
                // elements are joined with commas and are not stripped, so an int array {1, 2, 3}
                // gives "1,2,3".
                if (obj.GetType().GetProperty(propertyName).PropertyType.IsArray)
                {
                    foreach (var element in (Array)value)
                    {
                        if (output.Length > 0)
                        {
                            output.Append(seperater);
                        }
                        output.Append(element.ToString());
                    }
                    return output.ToString();
                }
                else if (IsList(obj))
                {
                    foreach (var element in (IEnumerable<object>)value)
                    {
                        if (output.Length > 0)
                        {
                            output.Append(seperater);
                        }
                        output.Append(element.ToString());
                    }
                    return output.ToString();
                }
                else
                {
                    // Scalars lose all spaces and NUL padding, so "A B\0" compares equal to the
                    // CSV's "AB"; a null value becomes the literal text (null).
                    return value == null ? "(null)" : value.ToString().Replace(" ", string.Empty).Replace("\0", "").Trim();
                }
            }
        }

        /// <summary>
        /// Returns 0 for text that is not an integer, since TryParse leaves the out value at its
        /// default, so a value such as 1.5 reaches a value converter as 0.
        /// </summary>
        static int StringToInt(string s)
        {
            int.TryParse(s, out int result);
            return result;
        }

        static short StringToShort(string s)
        {
            short.TryParse(s, out short result);
            return result;
        }

        // Converter registration

        public void RegisterNameConverter(string methodName, string displayName, string realName)
        {
            // Per method, the first mapping for a display name wins and later ones are ignored; to
            // replace a mapping, unregister the method, which drops all of its mappings.
            if (!_propertyNameConverter.ContainsKey(methodName))
            {
                _propertyNameConverter.Add(methodName, new Dictionary<string, string>());
            }

            if (!_propertyNameConverter[methodName].ContainsKey(displayName))
            {
                _propertyNameConverter[methodName].Add(displayName, realName);
            }
        }

        public void UnregisterNameConverter(string methodName)
        {
            if (_propertyNameConverter.ContainsKey(methodName))
            {
                _propertyNameConverter.Remove(methodName);
            }
        }

        /// <summary>
        /// Keyed by the real property name, because RunMethodTest looks converters up after name
        /// conversion, and by RunMethodTest's methodName argument rather than the CSV method name;
        /// the first registration per property wins.
        /// </summary>
        public void RegisterValueConverter(string methodName, string propertyName, Func<int, double> func, Type type)
        {
            if (!_propertyValueConverter.ContainsKey(methodName))
            {
                _propertyValueConverter.Add(methodName, new Dictionary<string, ValueConverter>());
            }

            if (!_propertyValueConverter[methodName].ContainsKey(propertyName))
            {
                _propertyValueConverter[methodName].Add(propertyName, new ValueConverter(type, func));
            }
        }

        public void UnregisterValueConverter(string methodName)
        {
            if (_propertyValueConverter.ContainsKey(methodName))
            {
                _propertyValueConverter.Remove(methodName);
            }
        }

        public void IngoreProperty(string methodName, string itemName)
        {
            if (!_itemIngore.ContainsKey(methodName))
            {
                _itemIngore.Add(methodName, new HashSet<string>());
            }

            _itemIngore[methodName].Add(itemName);
        }

        // methodName: 呼び出し対象メソッド名
        // target: 呼び出し対象メソッドを保持するのオブジェクト
        // resultIndex: メソッド出力がushort[]またはushort[,]の場合、その出力を保持するのパラメータのインデクス。他の場合、1000をセットしてください。
        // childList: GetPropertyValueを使う場合、探索型が親型である場合親型のプロパティを探る。
        public void RunMethodTest(FunctionTestResourse ftr, string methodName, DataObject dataObject, object target, int resultIndex = 1000, string[] childList = null)
        {
            // Looked up by name only, so the target must have a single public method with that
            // name; GetMethod throws when overloads match.
            var function = target.GetType().GetMethod(methodName);

            // csvファイルにはnullは"null"という文字列が含まれているため、nullとはみなさない。そのため空要素が除外します。
            var parameters = ftr.ParamsList.Where(s => !string.IsNullOrEmpty(s)).ToList();
            var realParams = new List<object>();
            // Integers below ushort.MaxValue are passed as short (10 becomes (short)10), larger
            // ones as int (70000); anything else is passed as a string, including "null".
            foreach (var p in parameters)
            {
                if (int.TryParse(p, out int result))
                {
                    if (result < ushort.MaxValue)
                    {
                        short r = (short)result;
                        realParams.Add(r);
                    }
                    else
                    {
                        realParams.Add(result);
                    }
                }
                else
                {
                    realParams.Add(p);
                }
            }
            // The null slot receives the method's output argument, which Invoke writes back into
            // objs. The default of 1000 is clamped so the slot is appended: with two parameters it
            // lands at index 2 of a three-element array.
            resultIndex = Math.Min(resultIndex, realParams.Count);
            realParams.Insert(resultIndex, null);
            var objs = realParams.ToArray();
            // The method must return IoModuleResult, and any code other than GCS_OK fails the test
            // before any property is compared.
            var returnCode = (IoModuleResult)function.Invoke(target, objs);
            Assert.AreEqual(IoModuleResult.GCS_OK, returnCode);
            // メソッド実行のの結果を保持するのの出力用パラメータを取出す。
            var ushortArrayResult = objs[resultIndex];

            // Check if the result is a collection, and extract the first item
            // If it's a collection, just let the test compare the first item
            if (IsList(ushortArrayResult))
            {
                ushortArrayResult = ((IList)ushortArrayResult)[0];
            }

            foreach (var item in ftr.ExpectedOutputValues)
            {
                if (_itemIngore.ContainsKey(ftr.MethodName) && _itemIngore[ftr.MethodName].Contains(item.Key))
                {
                    PrintMessage($"Ingoring item {item.Key}");
                    continue;
                }

                var propertyName = item.Key;
                if (_propertyNameConverter.ContainsKey(ftr.MethodName) && _propertyNameConverter[ftr.MethodName].ContainsKey(item.Key))
                {
                    propertyName = _propertyNameConverter[ftr.MethodName][item.Key];
                }

                var v = getPropertyValue(ftr.MethodName, propertyName, ushortArrayResult, childList);
                if (_propertyValueConverter.ContainsKey(methodName) && _propertyValueConverter[methodName].ContainsKey(propertyName))
                {
                    // The raw string goes through StringToInt, then the converter, then
                    // double.ToString: with x => x / 10.0, a raw 250 yields "25", which must match
                    // the CSV text exactly.
                    var convertedValue = _propertyValueConverter[methodName][propertyName].DoConvert(StringToInt(v)).ToString();
                    PrintMessage($"->Comparing property {item.Key} value (real: {convertedValue}, correct: {item.Value})");
                    Assert.AreEqual(item.Value, convertedValue, $"propertyName: {propertyName}, expectedValue: {item.Value}, realValue: {convertedValue}");
                    continue;
                }
                else
                {
                    PrintMessage($"->Comparing property {item.Key} value (real: {v}, correct: {item.Value})");
                    Assert.AreEqual(item.Value, v, $"propertyName: {propertyName}, expectedValue: {item.Value}, realValue: {v}");
                }

            }
        }

        public bool ContainsTestDataForMethod(string methodName)
        {
            return TestContext.ContainsKey(methodName);
        }

        // rootPath: Test directory
        private void ExtractTestResource(string rootPath)
        {
            // Only the first CSV returned for the folder is read. Each column becomes a test case,
            // since ParseFromList always returns true, and several columns may share one method
            // name.
            foreach (var columnHeader in parseCSV(Directory.GetFiles(rootPath, "*.csv")[0]))
            {
                FunctionTestResourse ftr = new FunctionTestResourse();
                if (ftr.ParseFromList(columnHeader, rootPath))
                {
                    if (!TestContext.ContainsKey(ftr.MethodName))
                    {
                        TestContext.Add(ftr.MethodName, new List<FunctionTestResourse>());
                    }

                    TestContext[ftr.MethodName].Add(ftr);
                }
            }
        }

        private void PrintMessage(string msg)
        {
            if (ShowCompareDetail)
            {
                NUnit.Framework.TestContext.WriteLine(msg);
            }
        }
    }
}
