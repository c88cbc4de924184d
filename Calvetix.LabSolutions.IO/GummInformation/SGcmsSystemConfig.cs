/*
 * Holds a system's configuration values as properties that only code in this assembly can set and
 * any caller can read; the class itself does no parsing or checking.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    class SGcmsSystemConfig
    {
        public string SystemName { get; internal set; }
        public string SystemID { get; internal set; }
        public ushort SystemType { get; internal set; }
        public ushort CBMType { get; internal set; }
        public ushort CBMCommunication { get; internal set; }
        public string Comment { get; internal set; }
        public string Version { get; internal set; }
        public SGcmsSystemConfig()
        { 
        
        }
    }
}
