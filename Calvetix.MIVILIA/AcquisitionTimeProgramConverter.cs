/*
 * Converts a MIVILIA acquisition time program into a device time program for the control service.
 * Each source item is passed to a per-command mapper, which turns it into device manual-command
 * items that keep the item's time in milliseconds. Detector HV items carry a value scaled by a
 * power of ten, which is undone using the decimal places configured for that time-program
 * parameter. Filament, standard-sample and reagent-gas commands become switch commands whose uint
 * payload selects off, on or the second target. Unrecognised commands go to the debug error path.
 */
using Calvetix.MIVILIA.Device;
using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Converter for <see cref="AcquisitionTimeProgramMIVILIA"/>.
    /// </summary>
    public static class AcquisitionTimeProgramConverter
    {
        /// <summary>
        /// Payload codes written to the uint view of the union. OFF closes or switches off, ON
        /// opens the first or only target, and OTHER opens the second standard sample or second
        /// reagent gas.
        /// </summary>
        static readonly uint _uint_OFF = 0x00000000;
        static readonly uint _uint_ON = 0x00000001;
        static readonly uint _uint_OTHER = 0x00000002;

        /// <summary>
        /// Converts from <see cref="AcquisitionTimeProgramMIVILIA"/> to <see cref="TimeProgramMSNT"/>
        /// </summary>
        /// <param name="timeProgram">Timeprogram for MIVILIA.</param>
        /// <param name="detectorHVkV">HV current value (kV) to be change by relate command.</param>
        /// <returns>Timeprogram for Control service.</returns>
        public static TimeProgramMSNT ConvertToDeviceTimeProgram(this AcquisitionTimeProgramMIVILIA timeProgram, float detectorHVkV)
        {
            // Results are appended in source order, so the device program keeps the step order of
            // the MIVILIA program; a source with no items adds nothing.
            var deviceTimeProgram = new TimeProgramMSNT();
            for (int i = 0; i < timeProgram.Item.Count; i++)
            {
                deviceTimeProgram.ItemList.AddRange(TimeProgramCommandToMannualCommand(timeProgram.Item[i], detectorHVkV));
            }

            return deviceTimeProgram;
        }

        /// <summary>
        /// Maps one source item to a list of device items; each handled case adds exactly one item,
        /// and the list lets a caller AddRange the result without special cases.
        /// </summary>
        private static List<TimeProgramItemMSNT> TimeProgramCommandToMannualCommand(TimeProgramItemMIVILIA srcItem, float detectorHVkV)
        {
            var interlockDstItems = new List<TimeProgramItemMSNT>();
            switch (srcItem.Code)
            {
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.DetectorHvAbsolute:
                    {
                        // The absolute HV is the source value divided by the scale; for example,
                        // with one decimal place configured, a Data of 25 becomes 2.5.
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SetEmhv,
                            Data = new UnionType_32bit() { FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code) },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.DetectorHvRelative:
                    {
                        // The relative HV is an offset from the current value passed in by the
                        // caller; for example, with detectorHVkV 1.2, one decimal place and Data
                        // -3, the result is 1.2 + (-0.3) = 0.9.
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SetEmhv,
                            Data = new UnionType_32bit() { FloatType = detectorHVkV + (srcItem.Data / GetScaleForRevert(srcItem.Code)) },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.FilamentOn:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchFil,
                            Data = new UnionType_32bit() { UintType = _uint_ON },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.FilamentOff:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchFil,
                            Data = new UnionType_32bit() { UintType = _uint_OFF },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                // Standard sample 1 and standard sample 2 share the SwitchStdSample command and
                // differ only in payload (ON or OTHER), while close uses OFF.
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.StandardSample1Open:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchStdSample,
                            Data = new UnionType_32bit() { UintType = _uint_ON },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.StandardSampleClose:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchStdSample,
                            Data = new UnionType_32bit() { UintType = _uint_OFF },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.StandardSample2Open:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchStdSample,
                            Data = new UnionType_32bit() { UintType = _uint_OTHER },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                // Reagent gas follows the same pattern through SwitchCigVlvCtrl: ON for gas 1,
                // OTHER for gas 2 and OFF for close.
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.ReagentGas1Open:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchCigVlvCtrl,
                            Data = new UnionType_32bit() { UintType = _uint_ON },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.ReagentGas2Open:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchCigVlvCtrl,
                            Data = new UnionType_32bit() { UintType = _uint_OTHER },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.ReagentGasClose:
                    {
                        interlockDstItems.Add(new TimeProgramItemMSNT
                        {
                            CommandCode = ManualCommandMSNT.SwitchCigVlvCtrl,
                            Data = new UnionType_32bit() { UintType = _uint_OFF },
                            TimeMsec = srcItem.Time,
                        });
                    }
                    break;
                // Any command without a case arrives here, including None.
                default:
                    {
                        // The condition passed is the constant false, so the error is always
                        // reported; whether an exception then escapes depends on that logging
                        // method.
                        Debugger.DebugLog.OutputErrorAndThrowExIfFalse(false, "Invalid timeprogram command", new ArgumentException());
                        // If control returns from the logging call, the caller receives one
                        // default-constructed item in place of a converted one, so the device
                        // program still gains an entry for this step.
                        return new List<TimeProgramItemMSNT> { new TimeProgramItemMSNT() };
                    }
            }
            return interlockDstItems;
        }

        /// <summary>
        /// Returns the divisor that turns a stored HV value back into its real value. The command
        /// picks the parameter ID, and the decimal-place count comes from the validator range
        /// registered for the AcquisitionTimeProgram message.
        /// </summary>
        private static float GetScaleForRevert(TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA command)
        {
            ParameterID parameterId;
            switch (command)
            {
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.None:
                    parameterId = ParameterID.None;
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.DetectorHvAbsolute:
                    parameterId = ParameterID.TimeProgDetectorHvAbsolute;
                    break;
                case TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.DetectorHvRelative:
                    parameterId = ParameterID.TimeProgDetectorHvRelative;
                    break;
                default:
                    // Commands with no parameter mapping throw here rather than falling back to a
                    // scale of 1; in this file the method is only called from the two HV cases.
                    throw new ArgumentOutOfRangeException($"{command} is invalid. " +
                                                         "TimeprogramCommands to set temperature or flowrate, " +
                                                         "voltage are only available.");
            }
            // Computed as 10 raised to DecimalPlaces, so 2 decimal places gives 100 and 0 gives 1;
            // Math.Pow returns a double, which is narrowed to float.
            return (float)Math.Pow(10, ParameterValidator.GetRange(new ParameterKey()
            {
                MessageId = MessageId.AcquisitionTimeProgram,
                ParamId = parameterId
            }).DecimalPlaces);
        }
    }
}
