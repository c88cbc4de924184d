/*
 * Two-way map that keeps a forward and a reverse Dictionary in step, so a pair can be looked up
 * from either side; a missing key yields the default given to the constructor instead of throwing.
 */
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal class InteractiveDictionary<Type1, Type2>
    {
        private Dictionary<Type1, Type2> _dic1to2 = new Dictionary<Type1, Type2>();
        private Dictionary<Type2, Type1> _dic2to1 = new Dictionary<Type2, Type1>();

        private Type1 _defaultValue1;
        private Type2 _defaultValue2;

        internal InteractiveDictionary(Type1 defaultValue1, Type2 defaultValue2)
        {
            _defaultValue1 = defaultValue1;
            _defaultValue2 = defaultValue2;
        }

        internal void Add(Type1 value1, Type2 value2)
        {
            // Each value must be unique on its own side, since Dictionary.Add throws on a
            // duplicate key in either map.
            _dic1to2.Add(value1, value2);
            _dic2to1.Add(value2, value1);
        }

        internal Type1 GetValue1(Type2 value2)
        {
            return this.GetValue(value2, _dic2to1, _defaultValue1);
        }

        internal Type2 GetValue2(Type1 value1)
        {
            return this.GetValue(value1, _dic1to2, _defaultValue2);
        }

        private TypeValue GetValue<TypeKey, TypeValue>(TypeKey keyValue, Dictionary<TypeKey, TypeValue> dic, TypeValue defaultValue)
        {
            TypeValue returnValue;
            // Example: InteractiveDictionary<int, string>(0, null) holding (1, "a") gives
            // GetValue1("a") = 1 and GetValue2(2) = null.
            if (!dic.TryGetValue(keyValue, out returnValue))
            {
                returnValue = defaultValue;
            }
            return returnValue;
        }
    }
}
