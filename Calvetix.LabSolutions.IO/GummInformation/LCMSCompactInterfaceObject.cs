/*
 * Decodes a serialized method with MethodStream.ParseFromByteArray and copies its interface
 * settings into 16-bit properties, turning the two gas-usage booleans into 1 or 0. A successful
 * parse also records the current version, and that recorded version is the only thing IsReadable
 * checks. A failed parse returns E_FAIL and changes nothing, so values and readability from an
 * earlier successful parse remain.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.SYLEDOR;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// LCMS-compatトの、Massのインターフェイス情報を扱うクラスです。 [IoModule]
    /// </summary>
    class LCMSCompactInterfaceObject : MassInterfaceObject
    {
        #region Constructor

        #endregion

        #region "Override Method"

        protected string _className = "";

        /// <summary>
        /// Upper bound for IsReadable; DeserializeParameters writes this value as the stream
        /// version rather than reading one from the data.
        /// </summary>
        readonly int MASSINTERFACEPARAM_CURRENT_VERSION = 1;

        internal ushort HeatingFlow { get; set; }
        internal ushort UseHeatingGas { get; set; }
        internal ushort CdlTemp { get; set; }
        internal short NebulizeFlow { get; set; }
        internal short UseDryingGas { get; set; }
        internal short DryingGasFlow { get; set; }
        internal short DesolvationTempC { get; set; }
        internal InterfaceType IonizationType { get; set; }

        /// <summary>
        /// The version is set when parameters are deserialized; until then it stays -1 and IsReadable
        /// returns false.
        /// </summary>
        private int _streamVersion = -1;

        internal override bool IsReadable()
        {
            // Only -1 or this constant is ever assigned in this class, so the check amounts to
            // whether a parse has succeeded.
            if (_streamVersion < 0 || _streamVersion > MASSINTERFACEPARAM_CURRENT_VERSION)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region "Method"

        /// <summary>
        /// バイナリデータからMASS_INTERFACE_PARAMを設定します。
        /// </summary>
        /// <param name="serializeData">バイナリデータ</param>
        /// <returns>IoModuleResult.S_OK正常に到達</returns>
        internal IoModuleResult DeserializeParameters(Byte[] serializeData)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            MethodStream mthd = new MethodStream();
            mthd = MethodStream.ParseFromByteArray(serializeData);
            // When parsing returns null, result stays E_FAIL and the properties keep their
            // previous values.
            if (mthd != null)
            {
                // Each explicit cast narrows the source value to the property's 16-bit type with
                // no range check, so out-of-range values do not raise an error here.
                DryingGasFlow = (short)mthd.Interface.DryingGasFlowLmin;
                HeatingFlow = (ushort)mthd.Interface.HeatingGasFlowLmin;
                IonizationType = mthd.Interface.IonizationMode;
                NebulizeFlow = (short)mthd.Interface.NebulizingGasFlowLmin;
                // Booleans become 1 for true and 0 for false, keeping the flag form used by the
                // other gas property.
                UseDryingGas = (short)(mthd.Interface.UseDryingGasFlow ? 1 : 0);
                UseHeatingGas = (ushort)(mthd.Interface.UseHeatingGasFlow ? 1 : 0);
                DesolvationTempC = (short)mthd.Interface.DesolvationTempC;
                CdlTemp = (ushort)mthd.Interface.DlTempC;
                // Set only after every property is assigned, so a readable state always comes with
                // a full set of values.
                _streamVersion = MASSINTERFACEPARAM_CURRENT_VERSION;
                result = IoModuleResult.S_OK;
            }

            return result;
        }
        #endregion
    }
}
