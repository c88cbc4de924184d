/*
 * Holds the profile-smoothing method and width. Initialize sets the defaults 2 and 9, and Clone
 * returns an independent copy because both properties are value types.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    internal class MassProfSmooth
    {
        private const Int32 PROFSMOOTH_SAVITZUKY = 2; // in MsSystem.h, but can not access.
        private const Int32 PROFSMOOTH_WIDTH = 9; // Value from PC-MS service

        public Int16 Method { get; internal set; }
        public uint Width { get; internal set; }

        /// <summary>
        /// Method and Width are both 0 until Initialize runs.
        /// </summary>
        internal MassProfSmooth()
        {
        }

        internal MassProfSmooth Clone()
        {
            return this.MemberwiseClone() as MassProfSmooth;
        }

        /// <summary>
        /// プロファイルスムージングパラメタを初期化
        /// </summary>
        internal void Initialize()
        {
            Method = PROFSMOOTH_SAVITZUKY;
            Width = PROFSMOOTH_WIDTH;
        }
    }
}
