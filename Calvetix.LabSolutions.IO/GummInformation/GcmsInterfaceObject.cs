/*
 * Two classes that hold mass-spectrometer interface settings and give every setting a fixed
 * default value. Both classes derive from MassInterfaceObject and declare the same twenty-two
 * 16-bit properties, in the same order, as QlmInterfaceObject. DeserializeParameters first clears
 * _className, then checks IsReadable, then writes short.MinValue into each Int16 property and zero
 * into each UInt16 property. It then returns S_OK.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Massのインターフェイス情報を扱うクラスです。 [IoModule]
    /// </summary>
    class GcmsInterfaceObject : MassInterfaceObject
    {
        /// <summary>
        /// The property list matches QlmInterfaceObject's binary read order. A signed property here
        /// resets to short.MinValue and an unsigned one resets to zero, so the reset value of each
        /// property depends on its declared type.
        /// </summary>
        internal Int16 IsValid { get; set; }
        internal UInt16 CdlTemp { get; set; }
        internal UInt16 ApciTemp { get; set; }
        internal UInt16 HeatblockTemp { get; set; }
        internal Int16 NebulizeFlow { get; set; }
        internal Int16 CdlScanMode { get; set; }
        internal Int16 DefScanMode { get; set; }
        internal Int16 ProbeHv { get; set; }
        internal Int16 CdlInit { get; set; }
        internal Int16 DefUpperInit { get; set; }
        internal Int16 DefBottomInit { get; set; }
        internal Int16 DefLeftInit { get; set; }
        internal Int16 DefRightInit { get; set; }
        internal Int16 SynchroAllDeflector { get; set; }
        internal Int16 UseDryingGas { get; set; }
        internal UInt16 ESIProbeType { get; set; }
        internal Int16 DryingGasFlow { get; set; }
        internal UInt16 DUISModeFlag { get; set; }
        internal UInt16 UseInterfaceHeater { get; set; }
        internal UInt16 InterfaceTemp { get; set; }
        internal UInt16 HeatingFlow { get; set; }
        internal UInt16 UseHeatingGas { get; set; }


        #region Constructor
        public GcmsInterfaceObject()
        {
        }
        #endregion

        #region "Override Method"

        /// <summary>
        /// DeserializeParameters sets this to null on its first line. After any call it no longer
        /// holds its initial empty string.
        /// </summary>
        protected string _className = string.Empty;

        /// <summary>
        /// Returns true unconditionally, so DeserializeParameters always goes on to the default
        /// assignments.
        /// </summary>
        internal override bool IsReadable()
        {
            return true;
        }
        #endregion

        #region "Method"

        /// <summary>
        /// バイナリデータからMASS_INTERFACE_PARAMを設定します。
        /// </summary>
        /// <param name="serializeData">バイナリデータ</param>
        /// <returns>IoModuleResult.S_OK正常に到達</returns>
        internal IoModuleResult DeserializeParameters(Byte[] serializeData, IonizationType ifKind)
        {
            _className = null;

            if (false == IsReadable())
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            //Valid情報
            IsValid = short.MinValue;

            //Heater系
            CdlTemp = 0;
            ApciTemp = 0;
            HeatblockTemp = 0;
            // NebulizeFlow is grouped with the heater temperatures but is Int16. It therefore
            // resets to short.MinValue, while the three UInt16 temperatures above it reset to
            // zero.
            NebulizeFlow = short.MinValue;

            //元データ
            CdlScanMode = short.MinValue;
            DefScanMode = short.MinValue;
            ProbeHv = short.MinValue;
            CdlInit = short.MinValue;
            DefUpperInit = short.MinValue;
            DefBottomInit = short.MinValue;
            DefLeftInit = short.MinValue;
            DefRightInit = short.MinValue;
            SynchroAllDeflector = short.MinValue;

            //DUIS/ESI系
            UseDryingGas = short.MinValue;
            // ESIProbeType and DUISModeFlag are UInt16 and reset to 0. Their Int16 neighbours
            // UseDryingGas and DryingGasFlow take short.MinValue.
            ESIProbeType = 0;
            DryingGasFlow = short.MinValue;
            DUISModeFlag = 0;

            // InterfaceHeater系
            UseInterfaceHeater = 0;
            InterfaceTemp = 0;

            // HeatingGas系
            HeatingFlow = 0;
            UseHeatingGas = 0;

            return IoModuleResult.S_OK;
        }

        #endregion

    }

    /// <summary>
    /// Massのインターフェイス情報を扱うクラスです。 [IoModule]
    /// </summary>
    class LabSolutionsGCMSInterfaceObject : MassInterfaceObject
    {
        /// <summary>
        /// Member for member the same as GcmsInterfaceObject, including the property types and the
        /// order of the default assignments. A change to the property list or to the defaults has
        /// to be made in both classes for them to stay identical.
        /// </summary>
        internal Int16 IsValid { get; set; }
        internal UInt16 CdlTemp { get; set; }
        internal UInt16 ApciTemp { get; set; }
        internal UInt16 HeatblockTemp { get; set; }
        internal Int16 NebulizeFlow { get; set; }
        internal Int16 CdlScanMode { get; set; }
        internal Int16 DefScanMode { get; set; }
        internal Int16 ProbeHv { get; set; }
        internal Int16 CdlInit { get; set; }
        internal Int16 DefUpperInit { get; set; }
        internal Int16 DefBottomInit { get; set; }
        internal Int16 DefLeftInit { get; set; }
        internal Int16 DefRightInit { get; set; }
        internal Int16 SynchroAllDeflector { get; set; }
        internal Int16 UseDryingGas { get; set; }
        internal UInt16 ESIProbeType { get; set; }
        internal Int16 DryingGasFlow { get; set; }
        internal UInt16 DUISModeFlag { get; set; }
        internal UInt16 UseInterfaceHeater { get; set; }
        internal UInt16 InterfaceTemp { get; set; }
        internal UInt16 HeatingFlow { get; set; }
        internal UInt16 UseHeatingGas { get; set; }


        #region Constructor
        public LabSolutionsGCMSInterfaceObject()
        {
        }
        #endregion

        #region "Override Method"

        /// <summary>
        /// Like the field in GcmsInterfaceObject, this starts empty and becomes null once
        /// DeserializeParameters runs.
        /// </summary>
        protected string _className = string.Empty;

        /// <summary>
        /// Unconditionally true, so the E_UNSUPPORTEDFILE return below is bypassed on every call.
        /// </summary>
        internal override bool IsReadable()
        {
            return true;
        }
        #endregion

        #region "Method"

        /// <summary>
        /// バイナリデータからMASS_INTERFACE_PARAMを設定します。
        /// </summary>
        /// <param name="serializeData">バイナリデータ</param>
        /// <returns>IoModuleResult.S_OK正常に到達</returns>
        internal IoModuleResult DeserializeParameters(Byte[] serializeData, IonizationType ifKind)
        {
            _className = null;

            if (false == IsReadable())
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            //Valid情報
            IsValid = short.MinValue;

            //Heater系
            CdlTemp = 0;
            ApciTemp = 0;
            HeatblockTemp = 0;
            // This property is signed and resets to short.MinValue, unlike the three unsigned
            // temperatures before it.
            NebulizeFlow = short.MinValue;

            //元データ
            CdlScanMode = short.MinValue;
            DefScanMode = short.MinValue;
            ProbeHv = short.MinValue;
            CdlInit = short.MinValue;
            DefUpperInit = short.MinValue;
            DefBottomInit = short.MinValue;
            DefLeftInit = short.MinValue;
            DefRightInit = short.MinValue;
            SynchroAllDeflector = short.MinValue;

            //DUIS/ESI系
            UseDryingGas = short.MinValue;
            ESIProbeType = 0;
            DryingGasFlow = short.MinValue;
            DUISModeFlag = 0;

            // InterfaceHeater系
            UseInterfaceHeater = 0;
            InterfaceTemp = 0;

            // HeatingGas系
            HeatingFlow = 0;
            UseHeatingGas = 0;



            // S_OK follows the default assignments, with the same outcome as
            // GcmsInterfaceObject.DeserializeParameters.
            return IoModuleResult.S_OK;
        }

        #endregion

    }
}
