/*
 * Defines the fixed binary layouts used to read UV spectra, PDA deconvolution parameters and
 * result files, spectrum tables and multi-chromatogram tables from unmanaged memory. Each type
 * pins its field order and packing with StructLayout, names a managed counterpart in
 * ConversionType, and maps individual fields to that counterpart through ConversionField or
 * ConversionListField attributes. Every type owns one static Converter, built once per type, that
 * does the actual copying. Types that implement IConvertible only forward to that Converter.
 * Layouts nest: a spectrum record embeds the spectrum header, the deconvolution file header embeds
 * its warning block, and the table types end in an inline array whose element count is held in a
 * leading field. Each static constructor checks in debug builds that the marshalled size still
 * equals a hard-coded byte count, so a field added, removed or resized without updating that count
 * fails the assertion.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;


namespace Calvetix.LabSolutions.IO.LSSDataProc
{
	/// <summary>
	/// A set of structured data
	/// </summary>
	internal static partial class NativeStructures
	{
		#region Read-oriented structure
		//----------------------------------------------------------------------
		public partial class S_UV_STDSPECTRUM_TBL : IConvertible
		{
			/// <summary>
			/// Hands this table and the caller's destination object to Converter.ConvertFrom and
			/// returns whatever that call produces.
			/// </summary>
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
		}

		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 4 ) ]
		[ ConversionType( typeof( UVStdSpectrumData ) ) ]
		public struct S_UV_STDSPECTRUM_DATA : IConvertible
		{
			/// <summary>
			/// The embedded header takes the first 48 bytes of the record, so the file name buffer
			/// begins at offset 48.
			/// </summary>
			[ConversionField( "SpecData" )]
			private S_UVSPEC_DATA SpecData;

			/// <summary>
			/// Fixed 256-byte inline buffer; because SizeConst fixes the marshalled width, any
			/// array assigned here must keep this length for the 304-byte layout to hold.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 256 )]
			private byte[] szFileName;
			/// <summary>
			/// The property is not a field, so it adds nothing to the marshalled layout; it only
			/// converts between the byte buffer and a managed string.
			/// </summary>
			[ConversionField( null )]
			private string FileName
			{
				get
				{
					return Tool.BytesToString( szFileName );
				}
				set
				{
					// Passes 256, the same count as the SizeConst on the buffer, as the target
					// length.
					szFileName = Tool.StringToBytes( value, 256 );
				}
			}

			/// <summary>
			/// 48 bytes of S_UVSPEC_DATA plus the 256-byte name buffer gives 304.
			/// </summary>
			private static readonly int DefaultSize = 304;

			/// <summary>
			/// Built once when the type is first used and shared by every instance; the
			/// IConvertible members below all go through it.
			/// </summary>
			public static readonly Converter<S_UV_STDSPECTRUM_DATA, UVStdSpectrumData> Converter = new Converter<S_UV_STDSPECTRUM_DATA, UVStdSpectrumData>();

			/// <summary>
			/// Debug.Assert is compiled only in DEBUG builds, so a size mismatch is silent in
			/// release builds.
			/// </summary>
			static S_UV_STDSPECTRUM_DATA()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_UV_STDSPECTRUM_DATA ) ) );
			}

			#region ZInterface

			/// <summary>
			/// Passes null as the destination, whereas ConvertFrom passes the object supplied by
			/// the caller.
			/// </summary>
			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			/// <summary>
			/// Returns the result of Converter.ConvertFrom for this struct and the given
			/// destination.
			/// </summary>
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 4 ) ]
		[ ConversionType( typeof( UVSpectrumData ) ) ]
		public struct S_UVSPEC_DATA : IConvertible
		{
			/// <summary>
			/// Retention Time(msec)
			/// </summary>
			[ConversionField( "lRT" )]
			private int lRT;

			/// <summary>
			/// Data points
			/// </summary>
			[ConversionField( "dwTotalPoints" )]
			private UInt32 dwTotalPoints;

			/// <summary>
			/// Wavelength start(nm)
			/// </summary>
			[ConversionField( "lStartWave" )]
			private int lStartWave;

			/// <summary>
			/// Wavelength end(nm)
			/// </summary>
			[ConversionField( "lEndWave" )]
			private int lEndWave;

			/// <summary>
			/// Maximum intensity
			/// </summary>
			[ConversionField( "dMaxInt" )]
			private double dMaxInt;

			/// <summary>
			/// Minimum intensity
			/// </summary>
			[ConversionField( "dMinInt" )]
			private double dMinInt;

			/// <summary>
			/// Pointer to the spectrum intensity
			/// </summary>
			private Int32 pdSpecInt;

			/// <summary>
			/// Pointer to the wave length of an observed wavelength
			/// </summary>
			private Int32 plWavelength;

			/// <summary>
			/// Retention Time(msec)
			/// </summary>
			[ConversionField( "lRT2" )]
			private int lRT2;

			/// <summary>
			/// Multiprocessing
			/// </summary>
			[ConversionField( "lProc" )]
			private int lProc;

			/// <summary>
			/// With Pack = 4 and no padding: four 4-byte ints take 0–16, the two doubles take
			/// 16–32, and the four remaining Int32 fields take 32–48.
			/// </summary>
			private static readonly int DefaultSize = 48;

			public static readonly Converter<S_UVSPEC_DATA, UVSpectrumData> Converter = new Converter<S_UVSPEC_DATA, UVSpectrumData>();

			/// <summary>
			/// Runs once before the type's statics are first used; it only asserts and never
			/// changes state.
			/// </summary>
			static S_UVSPEC_DATA()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_UVSPEC_DATA ) ) );
			}

			#region ZInterface

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 4 ) ]
		[ ConversionType( typeof( PDADeconvolutionParam ) ) ]
		public struct S_PDA_DECONVOLUTION_PARAM : IConvertible
		{
			/// <summary>
			/// Flags in this layout are 16-bit values, not 8-bit bools, so each occupies two bytes
			/// of the record.
			/// </summary>
			[ConversionField( "UseFlag" )]
			private Int16 use_flag;              // The use flag of parameter (False,True)
			[ConversionField( "AutoWave" )]
			private Int16 auto_wave;             // Automatic Setting of Wavelength Range (False,True)

			/// <summary>
			/// Two reserved shorts pad the first block to 8 bytes so the four Int32 time and
			/// wavelength fields start at offset 8.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
			private Int16[] reserve1;

			[ConversionField( "StartTime" )]
			private Int32 s_time;            //Start Time (msec)
			[ConversionField( "EndTime" )]
			private Int32 e_time;            //End Time (msec)
			[ConversionField( "StartWaveLength" )]
			private Int32 s_wave;            //Start Wavelength (nm)
			[ConversionField( "EndWaveLength" )]
			private Int32 e_wave;            //End Wavelength (nm)
			[ConversionField( "DispOriginal" )]
			private Int16 disp_original;         // Original Chromatogram (False,True)
			[ConversionField( "DispMode" )]
			private Int16 disp_mode;             // Deconvolution Chromatogram
			[ConversionField( "DispCustom" )]
			private UInt16 disp_custom;          // Custom Number
			[ConversionField( "AddNmf" )]
			private Int16 add_nmf;              // Automatic Addition of NMF Calculation (False,True)
			[ConversionField( "AddNmfThreshold" )]
			private Int16 add_nmf_threshold;     // Threshold(1-1000)
			/// <summary>
			/// Three reserved shorts bring the tail from 34 to 40 bytes.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
			private Int16[] reserve2;

			public static readonly Converter<S_PDA_DECONVOLUTION_PARAM, PDADeconvolutionParam> Converter = new Converter<S_PDA_DECONVOLUTION_PARAM, PDADeconvolutionParam>();

			/// <summary>
			/// 2+2+4 bytes of flags and reserve, 16 bytes of times and wavelengths, 10 bytes of
			/// display and NMF fields and 6 bytes of reserve add up to 40.
			/// </summary>
			private const int DefaultSize = 40;

			static S_PDA_DECONVOLUTION_PARAM()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDA_DECONVOLUTION_PARAM ) ) );
			}

			#region ZInterface
			//==================================================================

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			//------------------------------------------------------------------
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 4 ) ]
		[ ConversionType( typeof( PDADeconvolutionFileHeader ) ) ]
		public struct S_PDADCNVRFILE_HEADER : IConvertible
		{
			/// <summary>
			/// The size and reserve1 fields carry no ConversionField attribute, unlike the other
			/// members of this struct.
			/// </summary>
			private int size;					// Structure Size		(S_PDADCNVRFILE_HEADER)

			/// <summary>
			/// The chromatogram and spectrum counts sit at offsets 4 and 8, just after the size
			/// field.
			/// </summary>
			[ ConversionField( null ) ]
			private int chrom_num;     // Number of chromatograms

			[ ConversionField( null ) ]
			private int spec_num;      // Number of spectrums

			private int reserve1;

			[ ConversionField( null ) ]
			private S_PDADCNVRFILE_HEADER_WARNINFO warning_info;

			/// <summary>
			/// Four 4-byte ints (16 bytes) followed by the 24-byte warning block give 40.
			/// </summary>
			private static readonly int DefaultSize = 40;

			public static readonly Converter<S_PDADCNVRFILE_HEADER, PDADeconvolutionFileHeader> Converter = new Converter<S_PDADCNVRFILE_HEADER, PDADeconvolutionFileHeader>();

			static S_PDADCNVRFILE_HEADER()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDADCNVRFILE_HEADER ) ) );
			}

			#region ZInterface

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}

		//----------------------------------------------------------------------
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		[ConversionType(typeof(Calvetix.LabSolutions.IO.Generic.Param.PDA.PDADeconvolutionTable))]
		public class S_PDA_DECONVOLUTION_TABLE
		{
			/// <summary>
			/// max_id is the count that ConversionListField below reads to decide how many entries
			/// of param to take.
			/// </summary>
			[ ConversionField( "MaxId" )]
			private short max_id;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			private short[] reserve;
			/// <summary>
			/// The marshalled layout holds exactly one 40-byte parameter entry, so DefaultSize
			/// counts only that one element even when max_id names more.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			[ConversionListField( "Params", "max_id", true)]
			private S_PDA_DECONVOLUTION_PARAM[] param;

			public static readonly Converter<S_PDA_DECONVOLUTION_TABLE, PDADeconvolutionTable> Converter = new Converter<S_PDA_DECONVOLUTION_TABLE, PDADeconvolutionTable>();

			/// <summary>
			/// 2 bytes of max_id plus 6 bytes of reserve put the parameter array at offset 8; one
			/// 40-byte entry makes 48.
			/// </summary>
			private const int DefaultSize = 48;

			static S_PDA_DECONVOLUTION_TABLE()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDA_DECONVOLUTION_TABLE ) ) );
			}
		}

		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 4 ) ]
		[ ConversionType( typeof( PDADeconvolutionFileHeaderWarning ) ) ]
		public struct S_PDADCNVRFILE_HEADER_WARNINFO : IConvertible
		{
			/// <summary>
			/// Two 4-byte unsigned fields followed by two doubles; with Pack = 4 the doubles start
			/// at offset 8 with no padding.
			/// </summary>
			[ ConversionField( null ) ]
			private uint warning_code;     // Result of Checking Spectra Data

			[ ConversionField( null ) ]
			private uint warning_dcnvNo_bits;  // Number of Deconvoluted Chromatogram Data (Bit Search Use)

			[ ConversionField( null ) ]
			private double warning_minRateM;   // The Sensitivity of the Minus Part of the Deconvoluted Chromatogram

			[ ConversionField( null ) ]
			private double warning_maxRateP;   // The Sensitivity of the Plus Part of the Deconvoluted Chromatogram

			/// <summary>
			/// 4 + 4 + 8 + 8 = 24 bytes.
			/// </summary>
			private static readonly int DefaultSize = 24;

			public static readonly Converter<S_PDADCNVRFILE_HEADER_WARNINFO, PDADeconvolutionFileHeaderWarning> Converter = new Converter<S_PDADCNVRFILE_HEADER_WARNINFO, PDADeconvolutionFileHeaderWarning>();

			static S_PDADCNVRFILE_HEADER_WARNINFO()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDADCNVRFILE_HEADER_WARNINFO ) ) );
			}



			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
		}

		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 4 ) ]
		[ ConversionType( typeof( PDADeconvolutionFileChromato ) ) ]
		public struct S_PDADCNVRFILE_CHROM : IConvertible
		{


			/// <summary>
			/// Six 4-byte ints, including the trailing reserve1, make up the 24-byte record.
			/// </summary>
			[ ConversionField( null ) ]
			private int hsize;					// Structure Size		(S_PDADCNVRFILE_CHROM)

			[ ConversionField( null ) ]
			private int dcnv_no;       // Chromatogram Number

			[ ConversionField( null ) ]
			private int s_time;        // Start Time

			[ ConversionField( null ) ]
			private int interval;      // Sampling Interval

			[ ConversionField( null ) ]
			private int total_points;  // Total Points


			private int reserve1;

			/// <summary>
			/// 6 × 4 = 24 bytes; reserve1 is the only field without a ConversionField attribute.
			/// </summary>
			private static readonly int DefaultSize = 24;

			public static readonly Converter<S_PDADCNVRFILE_CHROM, PDADeconvolutionFileChromato> Converter = new Converter<S_PDADCNVRFILE_CHROM, PDADeconvolutionFileChromato>();

			static S_PDADCNVRFILE_CHROM()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDADCNVRFILE_CHROM ) ) );
			}

			#region ZInterface


			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 4 ) ]
		[ ConversionType( typeof( PDADeconvolutionFileSpectrum ) ) ]
		public struct S_PDADCNVRFILE_SPEC : IConvertible
		{
			/// <summary>
			/// Same six-int shape as the chromatogram record, with a peak number and retention time
			/// in place of start time and interval.
			/// </summary>
			[ ConversionField( null ) ]
			private int hsize;					// Structure Size		(S_PDADCNVRFILE_SPEC)

			[ ConversionField( null ) ]
			private int dcnv_no;       // Chromatogram Number

			[ ConversionField( null ) ]
			private int pk_no;         // Peak Number

			[ ConversionField( null ) ]
			private int r_time;        // Retention Time

			[ ConversionField( null ) ]
			private int total_points;	// Total Points


			private int reserve1;

			/// <summary>
			/// 6 × 4 = 24 bytes.
			/// </summary>
			private static readonly int DefaultSize = 24;

			public static readonly Converter<S_PDADCNVRFILE_SPEC, PDADeconvolutionFileSpectrum> Converter = new Converter<S_PDADCNVRFILE_SPEC, PDADeconvolutionFileSpectrum>();

			static S_PDADCNVRFILE_SPEC()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDADCNVRFILE_SPEC ) ) );
			}

			#region ZInterface

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 8 ) ]
		[ ConversionType( typeof( PDASpectrumTable ) ) ]
		public struct S_PDA_SPC_TABLE
		{
			/// <summary>
			/// The number of rows
			/// </summary>
			private Int32 line_no;

			/// <summary>
			/// Line number acquired in the library search
			/// </summary>
			[ ConversionField( "ReferenceSpectrumRowNo" )]
			private int lReferenceSpectrumRowNo;

			/// <summary>
			/// Ten reserved shorts fill offsets 8–28 after the two Int32 fields.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 10 )]
			private short[] reserve;

			/// <summary>
			/// Holds a single S_PDA_SPC_LIST inline; the number of entries to take is named by
			/// line_no in the ConversionListField attribute.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			[ConversionListField( "Table", "line_no", true)]
			private S_PDA_SPC_LIST[] spc_list;

			public static readonly Converter<S_PDA_SPC_TABLE, PDASpectrumTable> Converter = new Converter<S_PDA_SPC_TABLE, PDASpectrumTable>();

			/// <summary>
			/// With Pack = 8 the list element contains a double, so it aligns to 8: the 28-byte
			/// head is padded to 32, and 32 + 1272 gives 1304.
			/// </summary>
			private const int DefaultSize = 1304;

			static S_PDA_SPC_TABLE()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDA_SPC_TABLE ) ) );
			}
		}

		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 8 ) ]
		[ ConversionType( typeof( PDASpectrumTableData ) ) ]
		public struct S_PDA_SPC_LIST : IConvertible
		{
			/// <summary>
			/// Confirmation 0:Spectrum 1:Peak 2:Threshold 3:Background 4:Inflection 5:Tailing Peak 90-99:(Spectra Data File No.)
			/// </summary>
			[ ConversionField( "Type" )]
			public UInt16 spc_type;

			/// <summary>
			/// Disp_mode 0:Hide 1:Display
			/// </summary>
			[ ConversionField( "DispMode" )]
			public Int16 disp_mode;

			/// <summary>
			/// Retention Time msec Spectrum
			/// </summary>
			[ ConversionField( "RetentionTime" )]
			public Int32 rt;

			/// <summary>
			/// Spectrum data file name
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 260 )]
			private byte[] fileName;

			/// <summary>
			/// Peak Name
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 256 )]
			private byte[] peak_Name;

			/// <summary>
			/// Ratio
			/// </summary>
			[ ConversionField( "Ratio" )]
			public Single ratio;

			/// <summary>
			/// Library search result lamdaok=0
			/// </summary>
			[ ConversionField( "SpectraSearchResult" )]
			public Int16 ls_result;

			/// <summary>
			/// Start wavelength
			/// </summary>
			[ ConversionField( "StartWavelength" )]
			public Int32 lStartWave;

			/// <summary>
			/// End Wavelength
			/// </summary>
			[ ConversionField( "EndWavelength" )]
			public Int32 lEndWave;

			/// <summary>
			/// ID for peak regulation table
			/// </summary>
			[ ConversionField( "MultiCRTableID")]
			public Int16 nID;

			/// <summary>
			/// Background correction
			/// </summary>
			[ ConversionField( "BGCorrect")]
			public Int16 bg_hosei;

			/// <summary>
			/// Scaling
			/// </summary>
			[ ConversionField( "ScaleMode")]
			public Int16 nScale;

			/// <summary>
			/// Library file table number
			/// </summary>
			[ ConversionField( "LibraryFileID" )]
			public Int32 lID;

			/// <summary>
			/// Three reserved shorts sit between the library table number and the embedded spectral
			/// information block.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
			public Int16[] reserve1;

			/// <summary>
			/// Spectral Information
			/// </summary>
			[ ConversionField( "PdaLamdaInfo" )]
			public S_UVSPEC_LAMBDA_INFO LInfo;

			/// <summary>
			/// Detailed Work
			/// </summary>
			[ ConversionField( "PdaProcessInfo" )]
			public S_UVSPEC_PROCESS_LIST process;

			/// <summary>
			/// Similarity
			/// </summary>
			[ ConversionField( "Similarity" )]
			public Double dfSimilarity;

			/// <summary>
			/// Eight reserved shorts (16 bytes) end the record after the similarity value.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 8 )]
			public Int16[] reserve2;

			/// <summary>
			/// Spectrum data file name
			/// </summary>
			[ ConversionField( "Filename" )]
			public string FileName
			{
				get{ return Tool.BytesToString( fileName ); }

				// The setter replaces the whole 260-byte buffer through Tool.StringToBytes, and
				// the getter decodes it through Tool.BytesToString.
				set{ fileName = Tool.StringToBytes( value, 260 ); }
			}

			/// <summary>
			/// Peak name
			/// </summary>
			[ ConversionField( "PeakName" )]
			public string PeakName
			{
				get{ return Tool.BytesToString( peak_Name ); }

				set{ peak_Name = Tool.StringToBytes( value, 256 ); }
			}

			public static readonly Converter<S_PDA_SPC_LIST, PDASpectrumTableData> Converter = new Converter<S_PDA_SPC_LIST, PDASpectrumTableData>();

			/// <summary>
			/// Pack = 8 aligns the Int32 fields after the 16-bit ones and the double dfSimilarity
			/// on 4- and 8-byte boundaries, so padding is part of this 1272-byte total.
			/// </summary>
			private const int DefaultSize = 1272;

			static S_PDA_SPC_LIST()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDA_SPC_LIST ) ) );
			}

			#region ZInterface
			//==================================================================

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			//------------------------------------------------------------------
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 8 ) ]
		[ ConversionType( typeof( PDAProcessList ) ) ]
		public struct S_UVSPEC_PROCESS_LIST : IConvertible
		{
			/// <summary>
			/// Used Lines
			/// </summary>
			public Int16 proc_num;

			/// <summary>
			/// Three reserved shorts bring the header to 8 bytes before the process array.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
			public Int16[] reserve;

			/// <summary>
			/// Always 64 inline slots of 8 bytes each; proc_num, named in ConversionListField,
			/// tells how many of them are used.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 64 )]
			[ ConversionListField( "ProcessList", "proc_num", false )]
			public S_UVSPEC_PROCESS[] process;

			public static readonly Converter<S_UVSPEC_PROCESS_LIST, PDAProcessList> Converter = new Converter<S_UVSPEC_PROCESS_LIST, PDAProcessList>();

			/// <summary>
			/// 8 bytes of count and reserve plus 64 × 8 bytes of process entries gives 520.
			/// </summary>
			private const int DefaultSize = 520;

			static S_UVSPEC_PROCESS_LIST()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_UVSPEC_PROCESS_LIST ) ) );
			}

			#region ZInterface
			//==================================================================

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			//------------------------------------------------------------------
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 8 ) ]
		[ ConversionType( typeof( PDAProcessData ) ) ]
		public struct S_UVSPEC_PROCESS : IConvertible
		{
			/// <summary>
			/// Processed Process ID
			/// </summary>
			[ ConversionField( "ProcId" )]
			public UInt16 proc_id;

			/// <summary>
			/// Three reserved shorts pad each process entry from 2 to 8 bytes.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
			public Int16[] reserve1;

			public static readonly Converter<S_UVSPEC_PROCESS, PDAProcessData> Converter = new Converter<S_UVSPEC_PROCESS, PDAProcessData>();

			/// <summary>
			/// 2 bytes of proc_id plus 6 bytes of reserve.
			/// </summary>
			private const int DefaultSize = 8;

			static S_UVSPEC_PROCESS()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_UVSPEC_PROCESS ) ) );
			}

			#region ZInterface
			//==================================================================

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			//------------------------------------------------------------------
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 8 ) ]
		[ ConversionType( typeof( PDAMultiCRTable ) ) ]
		public struct S_PDA_MULTI_CHROM_TABLE
		{
			/// <summary>
			/// max_id is the count that ConversionListField below reads to decide how many
			/// chromatogram entries to take.
			/// </summary>
			private Int16 max_id;

			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
			private Int16[] reserve;

			/// <summary>
			/// Holds a single 32-byte entry inline, no matter what max_id says.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 1 )]
			[ ConversionListField( "Table", "max_id", true )]
			private S_PDA_MULTI_CHROM_LIST[] chrom_list;

			public static readonly Converter<S_PDA_MULTI_CHROM_TABLE, PDAMultiCRTable> Converter = new Converter<S_PDA_MULTI_CHROM_TABLE, PDAMultiCRTable>();

			/// <summary>
			/// 2 bytes of max_id and 6 bytes of reserve put the 32-byte list entry at offset 8,
			/// giving 40.
			/// </summary>
			private const int DefaultSize = 40;

			static S_PDA_MULTI_CHROM_TABLE()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDA_MULTI_CHROM_TABLE ) ) );
			}
		}

		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 8 ) ]
		[ ConversionType( typeof( PDAMultiCRTableData ) ) ]
		public struct S_PDA_MULTI_CHROM_LIST : IConvertible
		{
			/// <summary>
			/// reserve3 takes the first two bytes, so disp_flag starts at offset 2.
			/// </summary>
			public Int16 reserve3;

			/// <summary>
			/// Display and non -display FALSE:Not Displayed TRUE:Display
			/// </summary>
			[ ConversionField( "DispFlag" )]
			public Int16 disp_flag;

			/// <summary>
			/// Content -WAVE SUMMATION=0x00,AREA%=0x01,PDA 3D=0x02,REFERENCE WAVELENGTH=0x03,RESULT WAVELENGTH=0x04
			/// </summary>
			[ ConversionField( "Type" )]
			public Int16 chromato_type;

			/// <summary>
			/// Saturation threshold
			/// </summary>
			[ ConversionField( "SaturateThreshold" )]
			public UInt16 saturate_threshold;

			/// <summary>
			/// Raw 16-byte region at offsets 8–24; it is read and written only through the
			/// derivativeData property, never by field name.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
			private byte[] unionData;

			/// <summary>
			/// Because this is a property, it adds no bytes to the layout; all its data lives in
			/// unionData.
			/// </summary>
			[ ConversionField( "Derivative" )]
			public PDADerivativeData derivativeData
			{
				get
				{
					// The getter copies sizeof(PDADerivativeData) bytes starting at the first
					// element of unionData into a new value.
					PDADerivativeData ret;

					unsafe{
						// Pinning the array keeps it from moving while the raw pointer is in use.
						fixed( byte* p = unionData ){
							ret = *( (PDADerivativeData*)p );
						}
					}

					return ret;
				}
				set
				{
					// The new buffer's length comes from the value's marshalled size rather than
					// from the 16 given in SizeConst.
					int iSize = Marshal.SizeOf( value );
					// The previous array is replaced, not overwritten in place.
					unionData = new Byte[iSize];

					unsafe{
						fixed( byte* p = unionData ){
							*( (PDADerivativeData*)p ) = value;
						}
					}
				}
			}

			/// <summary>
			/// Standard Convert Factor (SUMMATION & PDA 3D)& Integrate peak table number( AREA% )
			/// </summary>
			[ ConversionField( "Ratio" )]
			public Single ratio;

			/// <summary>
			/// correct option for wave sum
			/// </summary>
			[ ConversionField( "correct_wave_opt" )]
			public UInt16	correct_wave_opt;

			/// <summary>
			/// correct option for spc
			/// </summary>
			[ ConversionField( "correct_spc_opt" )]
			public UInt16	correct_spc_opt;

			public static readonly Converter<S_PDA_MULTI_CHROM_LIST, PDAMultiCRTableData> Converter = new Converter<S_PDA_MULTI_CHROM_LIST, PDAMultiCRTableData>();

			/// <summary>
			/// 8 bytes of flag and type shorts, 16 bytes of unionData, a 4-byte float and two
			/// 2-byte options give 32.
			/// </summary>
			private const int DefaultSize = 32;

			static S_PDA_MULTI_CHROM_LIST()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDA_MULTI_CHROM_LIST ) ) );
			}

			#region ZInterface
			//==================================================================

			object IConvertible.ConvertTo()
			{
				return Converter.ConvertTo( this, null );
			}
			//------------------------------------------------------------------
			object IConvertible.ConvertFrom( object destinationObject )
			{
				return Converter.ConvertFrom( this, destinationObject );
			}
			#endregion ZInterface
		}
		//----------------------------------------------------------------------
		[ StructLayout( LayoutKind.Sequential, Pack = 8 ) ]
		[ ConversionType( typeof( PDARefWaveParam ) ) ]
		public struct S_PDA_EX_MULTI_CHROM_TABLE
		{
			[ ConversionField( "UseReference" )]
			private Int16 ref_correct;           // 0:Use 1:No Usage

			[ ConversionField( "ReferenceBandWidth" )]
			private Int16 ref_bandwidth;         // 0:4/10nm, 1:20nm

			[ ConversionField( "ReferenceWevelength" )]
			private Int32 ref_wave;              // wavelength[nm]

			[ ConversionField( "FineMode" )]
			private Int16 chrom_fine_mode;       // 0:Normal 1:Fine(Refer to , .and bit)

			/// <summary>
			/// Three reserved shorts follow the fine-mode flag so the record ends at 16 bytes.
			/// </summary>
			[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
			private Int16[] reserve;

			public static readonly Converter<S_PDA_EX_MULTI_CHROM_TABLE, PDARefWaveParam> Converter = new Converter<S_PDA_EX_MULTI_CHROM_TABLE, PDARefWaveParam>();

			/// <summary>
			/// 2 + 2 + 4 bytes of reference settings, then 2 bytes of fine mode and 6 bytes of
			/// reserve, give 16.
			/// </summary>
			private const int DefaultSize = 16;

			static S_PDA_EX_MULTI_CHROM_TABLE()
			{
				System.Diagnostics.Debug.Assert( DefaultSize == Marshal.SizeOf( typeof( S_PDA_EX_MULTI_CHROM_TABLE ) ) );
			}
		}
		//----------------------------------------------------------------------
		#endregion Read-oriented structure
	}
}
