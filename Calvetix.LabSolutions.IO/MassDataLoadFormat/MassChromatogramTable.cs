using System;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
	#region Class mass chromatogram table
	/// <summary>
	/// Class mass chromatogram table.
	/// </summary>
	internal class MassChromatogramTable
	{
		#region constant
		#endregion

		#region private
		#endregion

		#region public
		/// <summary>
		/// Gets or sets number of segment.
		/// </summary>
		/// <value>
		/// Number of segment.
		/// </value>
		public Int16 NumSegments { get; internal set; }

		/// <summary>
		/// Gets or sets version string
		/// </summary>
		/// <value>
		/// Version string.
		/// </value>
		public Int16 StrVersion { get; internal set; }

		/// <summary>
		/// Gets or sets TIC/MCB block count.
		/// </summary>
		/// <value>
		///  Block count.
		/// </value>
		public Int16 BlockCount { get; internal set; }

		/// <summary>
		/// Gets or sets number of segment.
		/// </summary>
		/// <value>
		/// Number of segment.
		/// </value>
		public Int16 SegCount { get; internal set; }

		/// <summary>
		/// Gets or sets all segment Tic.
		/// </summary>
		/// <value>
		/// All segment Tic.
		/// </value>
		public Int64 AllTicNone { get; internal set; }

		/// <summary>
		/// Gets or sets all segment setting.
		/// </summary>
		/// <value>
		/// All segment setting.
		/// </value>
		public Int16 AllSegSet { get; internal set; }

		/// <summary>
		/// Gets or sets data of chromatogram table.
		/// </summary>
		/// <value>
		/// Data of chromatogram table.
		/// </value>
		public MassChromatogramTableData[] ChromatogramTableData { get; internal set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MassChromatogramTable" /> class.
		/// </summary>
		internal MassChromatogramTable()
		{
			// Until a reader assigns them, the counts start at zero and the table carries no
			// segment data.
			this.NumSegments = 0;
			this.StrVersion = 0;
			// BlockCount and SegCount start at nonzero defaults, 3 and 50. A table that is never
			// filled in still reports these values rather than zero. SegCount is independent of
			// NumSegments, which starts at 0, so the two can disagree.
			this.BlockCount = 3;
			this.SegCount = 50;
			this.AllSegSet = 0;
			this.AllTicNone = 0;
			// This starts as null rather than an empty array, so code that reads it must check for
			// null before using Length or indexing.
			this.ChromatogramTableData = null;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		internal MassChromatogramTable Clone()
		{
			// MemberwiseClone makes a shallow copy. The clone and the original share the same
			// ChromatogramTableData array and the element objects inside it, so changing an
			// element through one is seen through the other. Assigning a new array to the clone's
			// property leaves the original's reference unchanged. Value fields such as NumSegments
			// and BlockCount are copied independently.
			return (MassChromatogramTable)this.MemberwiseClone();
		}
		#endregion

		#region internal
		#endregion

		#region protected
		#endregion

		#region private
		#endregion
	}
	#endregion

	#region Class mass chromatogram table data
	/// <summary>
	/// Class mass chromatogram table data.
	/// </summary>
	internal class MassChromatogramTableData
	{
		#region constant
		#endregion

		#region private
		#endregion

		#region public
		/// <summary>
		/// Gets or sets a value indicating whether tic mic none.
		/// </summary>
		/// <value>
		/// true if tic mic none, false if not.
		/// </value>
		public Int64 TICMicNone { get; internal set; }

		/// <summary>
		/// Gets or sets the base shift.
		/// </summary>
		/// <value>
		/// The base shift.
		/// </value>
		public Int16 BaseShift { get; internal set; }

		/// <summary>
		/// Gets or sets the draw stic.
		/// </summary>
		/// <value>
		/// The draw stic.
		/// </value>
		public Int16 DrawStic { get; internal set; }

		/// <summary>
		/// Gets or sets the identifier of the mic table.
		/// </summary>
		/// <value>
		/// The identifier of the mic table.
		/// </value>
		public Int64 MicTableId { get; internal set; }

		/// <summary>
		/// Gets or sets the tic table number.
		/// </summary>
		/// <value>
		/// The tic table number.
		/// </value>
		public Int16 TicTableNum { get; internal set; }

		/// <summary>
		/// Gets or sets the automatic factor.
		/// </summary>
		/// <value>
		/// The automatic factor.
		/// </value>
		public Int16 AutoFactor { get; internal set; }

		/// <summary>
		/// Gets or sets the tic table.
		/// </summary>
		/// <value>
		/// The tic table.
		/// </value>
		public MassChromatogramTICElement[] TICTable { get; set; }

		/// <summary>
		/// Gets or sets the mc table number.
		/// </summary>
		/// <value>
		/// The mc table number.
		/// </value>
		public Int16 MCTableNum { get; internal set; }

		/// <summary>
		/// Gets or sets the local use.
		/// </summary>
		/// <value>
		/// The local use.
		/// </value>
		public Int16 LocalUse { get; internal set; }

		/// <summary>
		/// Gets or sets the mc table.
		/// </summary>
		/// <value>
		/// The mc table.
		/// </value>
		public MassChromatogramMCElement[] MCTable { get; set; }

		/// <summary>
		/// Gets or sets the segment.
		/// </summary>
		/// <value>
		/// The segment.
		/// </value>
		public Int16 Segment { get; internal set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MassChromatogramTableData" /> class.
		/// </summary>
		internal MassChromatogramTableData()
		{
			// The array starts as 64 null references. Each slot must be given a new
			// MassChromatogramTICElement before its members are read, or the read throws
			// NullReferenceException. The setter is public, so the array can be replaced by one of
			// any length; 64 is only the starting size.
			this.TICTable = new MassChromatogramTICElement[64];
			// The same applies to the 128 MC slots, which all start null. TicTableNum and
			// MCTableNum are separate fields, and nothing here ties them to these array lengths. A
			// loop bounded by either count must stay within 64 or 128.
			this.MCTable = new MassChromatogramMCElement[128];
		}
		#endregion

		#region internal
		#endregion

		#region protected
		#endregion

		#region private
		#endregion
	}
	#endregion

	#region Class mass chromatogram table TIC element
	/// <summary>
	/// Class mass chromatogram table TIC element.
	/// </summary>
	internal class MassChromatogramTICElement
	{
		#region constant
		#endregion

		#region private
		#endregion

		#region public
		/// <summary>
		/// Gets or sets the zoom ratio.
		/// </summary>
		/// <value>
		/// The zoom ratio.
		/// </value>
		public float ZoomRatio { get; internal set; }

		/// <summary>
		/// Gets or sets a value indicating whether draw flag.
		/// </summary>
		/// <value>
		/// true if draw flag, false if not.
		/// </value>
		public Int16 DrawFlag { get; internal set; }

		/// <summary>
		/// Gets or sets the event.
		/// </summary>
		/// <value>
		/// The event.
		/// </value>
		public Int16 Event { get; internal set; }

		/// <summary>
		/// Gets or sets the acquire mode.
		/// </summary>
		/// <value>
		/// The acquire mode.
		/// </value>
		public UInt16 AcqMode { get; internal set; }
		#endregion

		#region internal
		#endregion

		#region protected
		#endregion

		#region private
		#endregion
	}
	#endregion

	#region Class mass chromatogram table MC element
	/// <summary>
	/// Class mass chromatogram table MC element.
	/// </summary>
	internal class MassChromatogramMCElement
	{
		#region constant
		#endregion

		#region private
		#endregion

		#region public
		/// <summary>
		/// Gets or sets the zoom ratio.
		/// </summary>
		/// <value>
		/// The zoom ratio.
		/// </value>
		public float ZoomRatio { get; internal set; }

		/// <summary>
		/// Gets or sets a value indicating whether draw flag.
		/// </summary>
		/// <value>
		/// true if draw flag, false if not.
		/// </value>
		public Int16 DrawFlag { get; internal set; }

		/// <summary>
		/// Gets or sets the event.
		/// </summary>
		/// <value>
		/// The event.
		/// </value>
		public Int16 Event { get; internal set; }

		/// <summary>
		/// Gets or sets the start mass.
		/// </summary>
		/// <value>
		/// The start mass.
		/// </value>
		public Int64 StartMass { get; internal set; }

		/// <summary>
		/// Gets or sets the end mass.
		/// </summary>
		/// <value>
		/// The end mass.
		/// </value>
		public Int64 EndMass { get; internal set; }

		/// <summary>
		/// Gets or sets the adduct.
		/// </summary>
		/// <value>
		/// The adduct.
		/// </value>
		public Int64 Adduct { get; internal set; }

		/// <summary>
		/// Gets or sets the charge.
		/// </summary>
		/// <value>
		/// The charge.
		/// </value>
		public Int16 Charge { get; internal set; }

		/// <summary>
		/// Gets or sets the name of the adduct.
		/// </summary>
		/// <value>
		/// The name of the adduct.
		/// </value>
		public String AdductName { get; internal set; }

		/// <summary>
		/// Gets or sets the channel.
		/// </summary>
		/// <value>
		/// The channel.
		/// </value>
		public Int16 Channel { get; internal set; }

		/// <summary>
		/// Gets or sets the calc table.
		/// </summary>
		/// <value>
		/// The calc table.
		/// </value>
		public MassCalcTable CalcTbl { get; internal set; }

		/// <summary>
		/// Gets or sets the type of the PPM.
		/// </summary>
		/// <value>
		/// The type of the PPM.
		/// </value>
		public Int16 ppmType { get; internal set; }

		/// <summary>
		/// Gets or sets the PPM.
		/// </summary>
		/// <value>
		/// The PPM.
		/// </value>
		public Int16 ppm { get; internal set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MassChromatogramMCElement" /> class.
		/// </summary>
		internal MassChromatogramMCElement()
		{
			// CalcTbl is built here, so every new MC element starts with a non-null calc table and
			// five empty AryCalc slots. Reading CalcTbl members needs no null check unless the
			// internal setter later replaces it.
			this.CalcTbl = new MassCalcTable();
		}
		#endregion

		#region internal
		#endregion

		#region protected
		#endregion

		#region private
		#endregion
	}
	#endregion

	#region Class mass calc table
	/// <summary>
	/// Class mass calc table.
	/// </summary>
	internal class MassCalcTable
	{
		#region constant
		#endregion

		#region private
		#endregion

		#region public
		/// <summary>
		/// Gets or sets the adduct sw.
		/// </summary>
		/// <value>
		/// The adduct sw.
		/// </value>
		public Int16 AdductSw { get; internal set; }

		/// <summary>
		/// Gets or sets the adduct start mass.
		/// </summary>
		/// <value>
		/// The adduct start mass.
		/// </value>
		public Int64 AdductStartMass { get; internal set; }

		/// <summary>
		/// Gets or sets the adduct end mass.
		/// </summary>
		/// <value>
		/// The adduct end mass.
		/// </value>
		public Int64 AdductEndMass { get; internal set; }

		/// <summary>
		/// Gets or sets the number of calcs.
		/// </summary>
		/// <value>
		/// The number of calcs.
		/// </value>
		public Int64 CalcNum { get; internal set; }

		/// <summary>
		/// Gets or sets the ary calc.
		/// </summary>
		/// <value>
		/// The ary calc.
		/// </value>
		public MassCalc[] AryCalc { get; internal set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MassCalcTable" /> class.
		/// </summary>
		internal MassCalcTable()
		{
			// The five AryCalc slots start null. CalcNum is a separate Int64 that is not checked
			// against this length, so a loop over AryCalc bounded by CalcNum throws
			// IndexOutOfRangeException once CalcNum exceeds 5.
			this.AryCalc = new MassCalc[5];
		}
		#endregion

		#region internal
		#endregion

		#region protected
		#endregion

		#region private
		#endregion
	}
	#endregion

	#region Class mass calc
	/// <summary>
	/// Class mass calc.
	/// </summary>
	internal class MassCalc
	{
		#region constant
		#endregion

		#region private
		#endregion

		#region public
		/// <summary>
		/// Gets or sets the type of the plus minus.
		/// </summary>
		/// <value>
		/// The type of the plus minus.
		/// </value>
		public Int16 PlusMinus { get; internal set; }

		/// <summary>
		/// Gets or sets the calc start mass.
		/// </summary>
		/// <value>
		/// The calc start mass.
		/// </value>
		public Int64 CalcStartMass { get; internal set; }

		/// <summary>
		/// Gets or sets the calc end mass.
		/// </summary>
		/// <value>
		/// The calc end mass.
		/// </value>
		public Int64 CalcEndMass { get; internal set; }
		#endregion

		#region internal
		#endregion

		#region protected
		#endregion

		#region private
		#endregion
	}
	#endregion
	#region Class mass chromatogram table V100
	/// <summary>
	/// Class mass chromatogram table V100.
	/// </summary>
	internal class MassChromatogramTableV100
	{
		#region constant
		#endregion

		#region private
		#endregion

		#region public
		/// <summary>
		/// Gets or sets number of segment.
		/// </summary>
		/// <value>
		/// Number of segment.
		/// </value>
		public Int16 NumSegments { get; internal set; }

		/// <summary>
		/// Gets or sets version string
		/// </summary>
		/// <value>
		/// Version string.
		/// </value>
		public Int16 StrVersion { get; internal set; }

		/// <summary>
		/// Gets or sets data of chromatogram table.
		/// </summary>
		/// <value>
		/// Data of chromatogram table.
		/// </value>
		public MassChromatogramTableData[] ChromatogramTableData { get; internal set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MassChromatogramTableV100" /> class.
		/// </summary>
		internal MassChromatogramTableV100()
		{
			// Only the array is set explicitly. NumSegments and StrVersion keep the language
			// default of 0, and this layout has no BlockCount or SegCount defaults like
			// MassChromatogramTable. ChromatogramTableData stays null until assigned.
			this.ChromatogramTableData = null;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		internal MassChromatogramTableV100 Clone()
		{
			// This is a shallow copy, so the clone shares the ChromatogramTableData array and its
			// elements with the original. Only the Int16 fields are copied independently.
			return (MassChromatogramTableV100)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion

	#region Class mass chromatogram table V000
	/// <summary>
	/// MassChromatogramTableV000 class
	/// </summary>
	internal class MassChromatogramTableV000
	{
		/// <summary>
		/// Number of segment.
		/// </summary>
		public Int16 NumSegments { get; internal set; }

		/// <summary>
		/// Version string.
		/// </summary>
		public Int16 StrVersion { get; internal set; }

		/// <summary>
		/// Data of chromatogram table.
		/// </summary>
		public MassChromatogramTableDataV000[] ChromatogramTableData { get; internal set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MassChromatogramTableV000" /> class.
		/// </summary>
		internal MassChromatogramTableV000()
		{
			// The array stays null until assigned, as in the V100 layout. Its element type is
			// MassChromatogramTableDataV000, so it cannot hold MassChromatogramTableData
			// instances.
			this.ChromatogramTableData = null;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		internal MassChromatogramTableV000 Clone()
		{
			// This is a shallow copy, so the clone and the original share one
			// ChromatogramTableData array and the same V000 data objects.
			return (MassChromatogramTableV000)this.MemberwiseClone();
		}
	}

	/// <summary>
	/// MassChromatogramTableDataV000 class
	/// </summary>
	internal class MassChromatogramTableDataV000
	{
		/// <summary>
		/// Flag
		/// </summary>
		public Int64 TICMicNone { get; internal set; }

		/// <summary>
		/// Base Shift
		/// </summary>
		public Int16 BaseShift { get; internal set; }

		/// <summary>
		/// Draw STIC
		/// </summary>
		public Int16 DrawStic { get; internal set; }

		/// <summary>
		/// MIC table ID
		/// </summary>
		public Int64 MicTableId { get; internal set; }

		/// <summary>
		/// TIC number
		/// </summary>
		public Int16 TicTableNum { get; internal set; }

		/// <summary>
		/// Autofactor
		/// </summary>
		public Int16 AutoFactor { get; internal set; }

		/// <summary>
		/// TIC table
		/// </summary>
		public MassChromatogramTICElementV000[] TICTable { get; set; }

		/// <summary>
		/// MIC table number
		/// </summary>
		public Int16 MCTableNum { get; internal set; }

		/// <summary>
		/// Dummy
		/// </summary>
		public Int16 LocalUse { get; internal set; }

		/// <summary>
		/// MIC table
		/// </summary>
		public MassChromatogramMCElementV000[] MCTable { get; set; }

		/// <summary>
		/// Segment
		/// </summary>
		public Int16 Segment { get; internal set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MassChromatogramTableDataV000" /> class.
		/// </summary>
		internal MassChromatogramTableDataV000()
		{
			// This uses the same 64 TIC slots as the current layout, all null until each one is
			// given a MassChromatogramTICElementV000.
			this.TICTable = new MassChromatogramTICElementV000[64];
			// This uses 128 MC slots, all null. MassChromatogramMCElementV000 has no CalcTbl,
			// ppmType or ppm, so filling a slot allocates no nested calc table, unlike
			// MassChromatogramMCElement.
			this.MCTable = new MassChromatogramMCElementV000[128];
		}
	}

	/// <summary>
	/// MassChromatogramTICElementV000 class
	/// </summary>
	internal class MassChromatogramTICElementV000
	{
		/// <summary>
		/// dummy
		/// </summary>
		public float ZoomRatio { get; internal set; }

		/// <summary>
		/// STIC available / unavailable
		/// </summary>
		public Int16 DrawFlag { get; internal set; }

		/// <summary>
		/// event code
		/// </summary>
		public Int16 Event { get; internal set; }

		/// <summary>
		/// Type-of-acquisition code
		/// </summary>
		public UInt16 AcqMode { get; internal set; }
	}

	/// <summary>
	/// MassChromatogramMCElementV000 class
	/// </summary>
	internal class MassChromatogramMCElementV000
	{
		/// <summary>
		/// dummy
		/// </summary>
		public float ZoomRatio { get; internal set; }

		/// <summary>
		/// STIC available / unavailable
		/// </summary>
		public Int16 DrawFlag { get; internal set; }

		/// <summary>
		/// event code
		/// </summary>
		public Int16 Event { get; internal set; }

		/// <summary>
		/// Start mass
		/// </summary>
		public Int64 StartMass { get; internal set; }

		/// <summary>
		/// End mass
		/// </summary>
		public Int64 EndMass { get; internal set; }

		/// <summary>
		/// Adduct
		/// </summary>
		public Int64 Adduct { get; internal set; }

		/// <summary>
		/// Charge
		/// </summary>
		public Int16 Charge { get; internal set; }

		/// <summary>
		/// Adduct name
		/// </summary>
		public string AdductName { get; internal set; }

		/// <summary>
		/// Channel
		/// </summary>
		public Int16 Channel { get; internal set; }
	}
	#endregion
}
