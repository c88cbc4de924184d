/*
 * Reads the LCMS variant of the mass data load format from a compound-file storage and serves
 * profile parameters, spectrum format parameters, paged MIC tables and a chromatogram table
 * through the MassDataLoadFormatObject overrides. Each section loads lazily on first request: a
 * Load method opens the named stream with GetStream, parses it, caches the result in a field and
 * closes the stream, and later calls find the cache and return early. Profile and spectrum
 * parameters are parsed by their own objects, while the MIC and chromatogram tables are read here
 * with a BinaryReader over the bytes from CompoundFile.ReadStream. MIC and spectrum masses pass
 * through ConvertTo2dps, which recomputes them from raw integers only for the mass types it lists.
 * Chromatogram streams of versions 0, 100 and 200 are all normalised into one
 * MassChromatogramTable before GetChromatogramTable reduces it to a ChromatogramTableObject.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
	#region LCMSDataLoadFormatObject
	/// <summary>
	/// It is that Mass Data Load Format on Compound File is managed by LCMS.
	/// </summary>
	internal class LCMSDataLoadFormatObject : MassDataLoadFormatObject
	{
		#region structure name
		/// <summary>
		/// Storage name of Mass Data Load Format
		/// </summary>
		private const string STGN_MASSDATALOADFORMAT     = "Mass Data Load Format" ;
		
		/// <summary>
		/// Name of Profile Load Parameter
		/// </summary>
		private const string STMN_PROFILELOADPARAM		 = "Profile Load Parameter" ;
		
		/// <summary>
		/// MIC Table
		/// </summary>
		private const string STMN_MICTABLE				 = "MIC Table" ;

		/// <summary>
		/// Chromatogram Table stream version 0
		/// </summary>
		private const int STREAM_FRAGMENTTABLE_V000 = 0 ;

		/// <summary>
		/// Chromatogram Table stream version 100
		/// </summary>
		private const int STREAM_FRAGMENTTABLE_V100 = 100 ;

		/// <summary>
		/// Chromatogram Table stream version 200
		/// </summary>
		private const int STREAM_FRAGMENTTABLE_V200 = 200 ;
		#endregion

		#region private
		/// <summary>
		/// Obejct of Profile Load Parameter
		/// </summary>
		private ProfileFormatObject _profileFormatObject ;

		/// <summary>
		/// Object of Spc File Format parameter
		/// </summary>
		private MassSpcForm _massSpcFormObject ;

		/// <summary>
		/// Obejct of MIC Table
		/// </summary>
		private MassMicTable _massMicTable ;

		/// <summary>
		/// list of object of MIC Table
		/// </summary>
		public List<MassMicTable> _massMicTableList ;

		/// <summary>
		/// Max pages of MIC Table
		/// </summary>
		private int _maxMicTablePages = 0 ;

		/// <summary>
		/// Obejct of Chromatogram Table
		/// </summary>
		private MassChromatogramTable _massChromatogramTable ;
		#endregion

		#region protected
		/// <summary>
		/// Returns whether this data file is readable.
		/// </summary>
		/// <returns>Readable</returns>
		internal override bool IsReadable( )
		{
			// Always Rreadable
			return true ;
		}
		#endregion

		#region public
		/// <summary>
		/// Constructor.
		/// </summary>
		public LCMSDataLoadFormatObject( )
		{
			// Names the storage this object reads from, held in the inherited field.
			_myStorageName = LCMSDataLoadFormatObject.STGN_MASSDATALOADFORMAT ;
			// Created at once, unlike the other sections, so LoadProfLoadParam can query IsLoading
			// without a null check.
			_profileFormatObject = new ProfileFormatObject( ) ;
		}

		/// <summary>
		/// Loading of Profile Load Parameter
		/// </summary>
		/// <param name="loadFlg">true/false: load Profile Load Parameter or not</param>
		/// <returns>IoModuleResult</returns>
		private IoModuleResult LoadProfLoadParam( bool loadFlg = true )
		{
			// Once the profile parameters are loaded, later calls return at once without reopening
			// the stream.
			if( _profileFormatObject.IsLoading )
			{
				return IoModuleResult.S_OK ;
			}

			// With loadFlg false the profile object only allocates its parameters; nothing is read
			// from the file.
			if( ! loadFlg )
			{
				return _profileFormatObject.AllocProfLoadParam( ) ;
			}

			IoModuleResult res ;
			IStream objStream ;

			// A failed GetStream result is returned as is, and the stream is still passed to
			// CloseStream below.
			res = GetStream( LCMSDataLoadFormatObject.STMN_PROFILELOADPARAM, out objStream ) ;
			if( res.Succeeded() )
			{
				res = _profileFormatObject.LoadProfLoadParam( objStream ) ;
			}

			// Reached on both the success and failure paths, so no stream is left open after the
			// call.
			CloseStream( objStream ) ;
			objStream = null ;
			return res ;
		}

		/// <summary>
		/// Get Smoothing Parameter
		/// </summary>
		/// <param name="profSmooth">out MassProfSmooth</param>
		/// <returns>IoModuleResult</returns>
		internal override IoModuleResult GetProfileSmoothParam( out MassProfSmooth profSmooth )
		{
			// Cleared first so callers get null whenever loading fails.
			profSmooth = null ;

			// Loads the parameters on first use; a failure is returned and profSmooth stays null.
			IoModuleResult res = LoadProfLoadParam( ) ;
			if( res.Succeeded( ) )
			{
				res = _profileFormatObject.GetProfileSmoothParam( out profSmooth ) ;
			}
			return res ;
		}

		/// <summary>
		/// Get Conversion Parameter
		/// </summary>
		/// <param name="profConv">out MassProfConvParam</param>
		/// <returns>IoModuleResult</returns>
		internal override IoModuleResult GetProfileConvertParam( out MassProfConvParam profConv )
		{
			// Same load-then-delegate pattern as GetProfileSmoothParam.
			profConv = null ;
			IoModuleResult res = LoadProfLoadParam( ) ;
			if( res.Succeeded( ) )
			{
				res = _profileFormatObject.GetProfileConvertParam( out profConv ) ;
			}
			return res ;
		}

		/// <summary>
		/// Get Spc file format parameter
		/// </summary>
		/// <param name="spcForm">out MassSpcForm</param>
		/// <returns>IoModuleResult</returns>
		public override IoModuleResult GetSpcForm( out MassSpcForm spcForm )
		{
			spcForm = null ;

			IoModuleResult res = LoadSpcForm( );
			// The cached object is handed out whatever LoadSpcForm returned, so after a failed
			// read it can be a default MassSpcForm rather than null.
			spcForm = _massSpcFormObject;
					
			return res;
		}

		/// <summary>
		/// Loading of Spc File Format parameter
		/// </summary>
		/// <param name="loadFlg">true/false: load Spc File Format parameter or not</param>
		/// <returns>IoModuleResult</returns>
		internal override IoModuleResult LoadSpcForm(bool loadFlg = true)
		{
			// The object is cached before the stream is read, so once it exists every later call
			// returns S_OK without reading again, whatever the first load returned.
			if( _massSpcFormObject != null )
			{
				return IoModuleResult.S_OK ;
			}
			_massSpcFormObject = new MassSpcForm();

			// With loadFlg false the caller gets an empty default MassSpcForm.
			if( ! loadFlg )
			{
				return IoModuleResult.S_OK ;
			}

			IoModuleResult res;
			IStream objStream;

			res = GetStream(STMN_SPCFORMATPARAM, out objStream);
			// Only an exact S_OK reads the stream; any other success code becomes S_OK below and
			// leaves the default object in place, while failure codes are returned.
			if(res == IoModuleResult.S_OK)
			{
				res = _massSpcFormObject.LoadSpcFormLcms(objStream);

				// All four ranges are recomputed from their raw integers for the types
				// ConvertTo2dps converts, and keep their loaded values for the rest.
				_massSpcFormObject.StartMass = ConvertTo2dps(_massSpcFormObject.StartMass, _massSpcFormObject.StartMassRaw);
				_massSpcFormObject.EndMass = ConvertTo2dps(_massSpcFormObject.EndMass, _massSpcFormObject.EndMassRaw);
				_massSpcFormObject.MagStart = ConvertTo2dps(_massSpcFormObject.MagStart, _massSpcFormObject.MagStartRaw);
				_massSpcFormObject.MagEnd = ConvertTo2dps(_massSpcFormObject.MagEnd, _massSpcFormObject.MagEndRaw);
			} 
			else if (res.Succeeded())
			{
				res = IoModuleResult.S_OK;
			}

			// Closed only when a stream was actually returned.
			if (objStream != null)
			{
				CloseStream(objStream);
				objStream = null;
			}
			return res;
		}


		/// <summary>
		/// Get Max MIC Table page
		/// </summary>
		/// <returns>int</returns>
		internal override int GetMaxMicPages( )
		{
			// Page 1 is passed so an already loaded table never has its page count raised; on the
			// first call this reads the whole MIC stream.
			if( LoadMicTable(true, 1).Succeeded() )
			{
				return _maxMicTablePages ;
			}
			// Zero tells the caller the MIC table could not be loaded.
			return 0 ;
		}

		/// <summary>
		/// Loading of MIC Table
		/// </summary>
		/// <param name="loadFlg">true/false: load MIC Table or not</param>
		/// <param name="micPageId">Mic Page id (1-n)</param>
		/// <returns>IoModuleResult</returns>
		internal override IoModuleResult LoadMicTable( bool loadFlg = true, int micPageId = 1 )
		{
			IoModuleResult res = IoModuleResult.S_OK ;
			// Page ids are 1-based, so 0 is rejected before any state changes.
			if( micPageId == 0 )
			{
				return IoModuleResult.E_INVALIDARG ;
			}
			// A null list marks the first call; the MassMicTable created here only supplies the
			// per-page record length used below.
			if( _massMicTableList == null )
			{
				_massMicTableList = new List<MassMicTable>();
				_massMicTable = new MassMicTable( );
				_maxMicTablePages = micPageId ;
			}
			else
			{
				// On later calls nothing is read: a larger page id only raises the page count and
				// renumbers list entries 0..count-1 as pages 1..count.
				if( _maxMicTablePages < micPageId )
				{
					_maxMicTablePages = micPageId ;
					for( int i = 0; i < _maxMicTablePages; i++)
					{
						_massMicTableList[i].MicPageNo = (short)(i + 1);
					}
				}
				return res ;
			}

			// With loadFlg false the list stays empty while _maxMicTablePages holds micPageId.
			if( ! loadFlg )
			{
				return res ;
			}

			IStream objStream ;

			res = GetStream( LCMSDataLoadFormatObject.STMN_MICTABLE, out objStream ) ;
			if( res.Succeeded() )
			{
				// Counts whole records only: the stream size is divided by the LCMS record length
				// and any remainder is ignored, so bytes for 2.5 records give 2 pages.
				int maxMicPages = CompoundFile.GetStreamSize(objStream) / ((int)_massMicTable.GetByteStreamLengthLcms( )) ;
				// At least one page is assumed even for a stream shorter than one record; if the
				// bytes then run out, the reader throws and the catch below returns E_FAIL.
				if( maxMicPages <= 0 )
				{
					maxMicPages = 1 ;
				}
				_maxMicTablePages = maxMicPages ;

				if( objStream != null )
				{
					byte[] readBuf = CompoundFile.ReadStream(objStream);

					try
					{
						// Each page record is four Int16 header fields, then 64 main and 16 sub
						// mass ranges of 16 bytes each (Int32 start, Int32 end, 8 skipped bytes),
						// 1288 bytes as read here.
						using( System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(readBuf)))
						{
							for( int i = 0; i < maxMicPages; i++)
							{
								MassMicTable objMicTable = new MassMicTable();

								objMicTable.MicMax       = reader.ReadInt16( ) ;
								objMicTable.MicPageNo    = reader.ReadInt16( ) ;
								objMicTable.MicMaxSub    = reader.ReadInt16( ) ;
								objMicTable.UseTic       = reader.ReadInt16( ) ;

								// All 64 main slots are filled, whatever MicMax holds.
								for( int j = 0; j < 64; j++)
								{
									MassMicTableList micTable = new MassMicTableList();
									micTable.StartMassRaw	= reader.ReadInt32();
									micTable.EndMassRaw		= reader.ReadInt32();

									// Start and end take the raw value first, so types that
									// ConvertTo2dps leaves alone keep the raw mass.
									micTable.StartMass = micTable.StartMassRaw;
									micTable.EndMass = micTable.EndMassRaw;

									micTable.StartMass = ConvertTo2dps(micTable.StartMass, micTable.StartMassRaw);
									micTable.EndMass = ConvertTo2dps(micTable.EndMass, micTable.EndMassRaw);

									// The last 8 bytes of each range are skipped.
									reader.ReadBytes(8);
									objMicTable.MicList[j] = micTable ;	
								}
								// Sub ranges use the same 16-byte layout as the main ranges.
								for( int j = 0; j < 16; j++)
								{
										MassMicTableList micTable = new MassMicTableList();
										micTable.StartMassRaw	= reader.ReadInt32();
										micTable.EndMassRaw		= reader.ReadInt32();

										micTable.StartMass = micTable.StartMassRaw;
										micTable.EndMass = micTable.EndMassRaw;

										micTable.StartMass = ConvertTo2dps(micTable.StartMass, micTable.StartMassRaw);
										micTable.EndMass = ConvertTo2dps(micTable.EndMass, micTable.EndMassRaw);

										reader.ReadBytes(8);
										objMicTable.MicListSub[j] = micTable ;	
								}
								_massMicTableList.Add(objMicTable);
							}
						}
					}
					catch
					{
						// Any read error closes the stream and reports E_FAIL; pages added before
						// the error stay in the list.
						CloseStream(objStream) ;
						objStream = null ;
						return IoModuleResult.E_FAIL;
					}
				}
				// The page numbers read from the file are overwritten with 1-based positions, so
				// MicPageNo matches list index plus one.
				for( int i = 0; i < _maxMicTablePages; i++)
				{
					_massMicTableList[i].MicPageNo = (short)(i + 1) ;
				}
			}

			CloseStream( objStream ) ;
			objStream = null ;
			return res ;
		}

		/// <summary>
		/// Convert mass to 2 dps mass
		/// </summary>
		/// <param name="mass">Current mass</param>
		/// <param name="massRaw">Raw mass</param>
		/// <returns>Converted mass, or the current mass when no conversion applies</returns>
		private int ConvertTo2dps(int mass, int massRaw)
		{
			// _fileObj is inherited; its mass type decides whether the raw integer is converted.
			MassType massType = _fileObj.GetMassType();

			// LCMS2020, LCMS80XX, LCMS8080, LabSolGCMSSQ, LCMSCompact, LabSolGCMSTQ and
			// LabSolGCMSNTSQ leave the switch and are converted; None, LCMSQTOF, GCMS and any
			// unlisted type return mass unchanged.
			switch (massType)
			{
				case (MassType.None):
					return mass;

				case (MassType.LCMS2020):
				case (MassType.LCMS80XX):
				case (MassType.LCMS8080):
					break;

				case (MassType.LCMSQTOF):
					return mass;

				case (MassType.GCMS):
					return mass;

				case(MassType.LabSolGCMSSQ):
				case(MassType.LCMSCompact):
					break;

				case (MassType.LabSolGCMSTQ):
					break ;

				case (MassType.LabSolGCMSNTSQ):
					break ;

				default:
					return mass;
			}

			// The result is computed from massRaw, not mass, so for these types the current value
			// is discarded, and it is cast to int.
			return (int)Tool.ConvertToInstPrecisionMass(massRaw, massType);
		}

		/// <summary>
		/// Get MIC Table informatio (Page parameter/first 64 numbers)
		/// </summary>
		/// <param name="micTable">out MassMicTable</param>
		/// <param name="micPageId">Mic Page id (1-n)</param>
		/// <returns>IoModuleResult</returns>
		internal override IoModuleResult GetMicTable( out MassMicTable micTable, int micPageId )
		{
			IoModuleResult res = IoModuleResult.S_OK ;
			micTable = null ;

			// Called with its defaults, so the stream is read only on the first call and the page
			// count is never raised here.
			res = LoadMicTable() ;
			if( res.Succeeded() )
			{
				// Callers pass the MIC selector of a transition's StartMass, 0xFFFFFFFF - page + 1
				// (-page as an int), so this gives the page back.
				short rectSegNum = (short)(Math.Abs(UInt32.MaxValue - micPageId) + 1);
				// For micPageId -3 the sum is 4294967299, whose low 16 bits give page 3; a plain
				// positive id such as 1 gives 4294967295, which truncates to -1 and is rejected
				// here.
				if( rectSegNum <  1 )
				{
					res = IoModuleResult.E_INVALIDARG ;
				}
				else if( rectSegNum > _maxMicTablePages )
				{
					// A page beyond the loaded count is reported as a failure, not as an argument
					// error.
					res = IoModuleResult.E_FAIL ;
				}
				else 
				{
					micTable = _massMicTableList[rectSegNum - 1] ;
					// Resets the 1-based page number on the cached table; the caller receives the
					// shared list entry, so changes to it affect later calls.
					_massMicTableList[rectSegNum - 1].MicPageNo = rectSegNum;
				}
			}
			return res ;
		}

		/// <summary>
		/// Loading of Chromatogram Table
		/// </summary>
		/// <param name="loadFlg">true/false: load Chromatogram Table or not</param>
		/// <returns>IoModuleResult</returns>
		internal override IoModuleResult LoadChromatogramTable( bool loadFlg = true )
		{
			IoModuleResult res = IoModuleResult.S_OK ;

			// The empty table is cached before reading, so later calls return S_OK at once; if no
			// stream is available the constructor defaults remain.
			if( _massChromatogramTable == null )
			{
				_massChromatogramTable = new MassChromatogramTable( );
			}
			else
			{
				return res ;
			}

			if( ! loadFlg )
			{
				return res ;
			}

			IStream objStream ;

			// STMN_FRAGMENTTABLE is not declared in this class; this stream holds the chromatogram
			// table.
			res = GetStream( STMN_FRAGMENTTABLE, out objStream ) ;
			if( res.Succeeded() && objStream != null )
			{
				try
				{
					// The buffer is read once here for the header, and the chosen reader then
					// starts again from its beginning and reads these two fields again.
					byte[] readBuf = CompoundFile.ReadStream(objStream);
					short size = 0;
					short version = 0;
					using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(readBuf)))
					{
						// The first Int16 is both the size passed on and the NumSegments each
						// reader stores, so the two always agree.
						size = reader.ReadInt16();
						version = reader.ReadInt16();
					}
					// Versions 100 and 200 pick their own layouts; 0 and every unknown version are
					// read with the oldest layout.
					switch (version)
					{
						case STREAM_FRAGMENTTABLE_V100:
							ReadMassChromatogramTableV100(readBuf, size);
							break;
						case STREAM_FRAGMENTTABLE_V200:
							ReadMassChromatogramTable(readBuf, size);
							break;
						default:
							ReadMassChromatogramTableV000(readBuf, size);
							break;
					}
				}
				catch (Exception)
				{
					// Reached for short buffers, a negative size or a failed MCTableNum check: the
					// stream is closed and E_FAIL returned, with the empty placeholder table still
					// cached.
					CloseStream(objStream);
					objStream = null;
					return IoModuleResult.E_FAIL;
				}
			}

			CloseStream( objStream ) ;
			objStream = null ;
			return res ;
		}

		/// <summary>
		/// Read data from a stream.
		/// </summary>
		/// <param name="reader">Reader positioned at the segment data</param>
		private static MassChromatogramTableData ReadMassChromatogramTableData(System.IO.BinaryReader reader)
		{
			// Reads one segment record in the version 100/200 layout; the fixed loops always
			// consume 64 TIC and 128 MC elements, whatever counts the record holds.
			MassChromatogramTableData massChromatogramTableData = new MassChromatogramTableData();
			massChromatogramTableData.TICMicNone = reader.ReadInt32();
			massChromatogramTableData.BaseShift = reader.ReadInt16();
			massChromatogramTableData.DrawStic = reader.ReadInt16();
			massChromatogramTableData.MicTableId = reader.ReadInt32();
			massChromatogramTableData.TicTableNum = reader.ReadInt16();
			massChromatogramTableData.AutoFactor = reader.ReadInt16();

			// Each TIC element is 16 bytes: Single, two Int16, UInt16 and 6 skipped bytes.
			for (int i = 0; i < 64; i++)
			{
				MassChromatogramTICElement ticElement = new MassChromatogramTICElement();
				ticElement.ZoomRatio = reader.ReadSingle();
				ticElement.DrawFlag = reader.ReadInt16();
				ticElement.Event = reader.ReadInt16();
				ticElement.AcqMode = reader.ReadUInt16();
				reader.ReadBytes(6);
				massChromatogramTableData.TICTable[i] = ticElement;
			}

			massChromatogramTableData.MCTableNum = reader.ReadInt16();
			// MCTableNum must fit the 128-slot MCTable, because the conversion later copies that
			// many elements; any other value aborts the whole load.
			if (massChromatogramTableData.MCTableNum < 0 || massChromatogramTableData.MCTableNum > massChromatogramTableData.MCTable.Length)
			{
				throw new System.IO.InvalidDataException();
			}
			massChromatogramTableData.LocalUse = reader.ReadInt16();

			for (int i = 0; i < 128; i++)
			{
				MassChromatogramMCElement mcElement = new MassChromatogramMCElement();
				mcElement.ZoomRatio = reader.ReadSingle();
				mcElement.DrawFlag = reader.ReadInt16();
				mcElement.Event = reader.ReadInt16();
				mcElement.StartMass = reader.ReadInt32();
				mcElement.EndMass = reader.ReadInt32();
				mcElement.Adduct = reader.ReadInt32();
				mcElement.Charge = reader.ReadInt16();
				// ReadChars(16) reads 16 characters in the reader's encoding, so the bytes
				// consumed equal 16 only when each character takes one byte.
				mcElement.AdductName = Tool.CharsToString(reader.ReadChars(16));
				mcElement.Channel = reader.ReadInt16();
				MassCalcTable massCalcTable = new MassCalcTable();
				massCalcTable.AdductSw = reader.ReadInt16();
				massCalcTable.AdductStartMass = reader.ReadInt32();
				massCalcTable.AdductEndMass = reader.ReadInt32();
				massCalcTable.CalcNum = reader.ReadInt32();
				// Five calculation entries follow, each Int16, 2 skipped bytes, Int32 start and
				// Int32 end.
				for (int j = 0; j < 5; j++)
				{
					MassCalc aryCalc = new MassCalc();
					aryCalc.PlusMinus = reader.ReadInt16();
					reader.ReadBytes(2);	
					aryCalc.CalcStartMass = reader.ReadInt32();
					aryCalc.CalcEndMass = reader.ReadInt32();
					massCalcTable.AryCalc[j] = aryCalc;
				}
				// Skipped bytes after the calculation table.
				reader.ReadBytes(26);
				mcElement.CalcTbl = massCalcTable;
				mcElement.ppmType = reader.ReadInt16();	
				mcElement.ppm = reader.ReadInt16();
				// Trailing skipped bytes of the MC element.
				reader.ReadBytes(12);
				massChromatogramTableData.MCTable[i] = mcElement;
			}

			massChromatogramTableData.Segment = reader.ReadInt16();
			// 14 skipped bytes end each segment record before the next one begins.
			reader.ReadBytes(14);
			return massChromatogramTableData;
		}

		private void ReadMassChromatogramTable(byte[] readBuf, short size)
		{
			using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(readBuf)))
			{
				MassChromatogramTable massChromatogramTable = new MassChromatogramTable();
				// Version 200 header: four Int16, an Int32, an Int16 and 18 skipped bytes, 32
				// bytes before the first segment.
				massChromatogramTable.NumSegments = reader.ReadInt16();
				massChromatogramTable.StrVersion = reader.ReadInt16();
				massChromatogramTable.BlockCount = reader.ReadInt16();
				massChromatogramTable.SegCount = reader.ReadInt16();
				massChromatogramTable.AllTicNone = reader.ReadInt32();
				massChromatogramTable.AllSegSet = reader.ReadInt16();
				reader.ReadBytes(18);
				// Sized by the size argument, the same first Int16 already stored as NumSegments.
				massChromatogramTable.ChromatogramTableData = new MassChromatogramTableData[size];
				for (int i = 0; i < size; i++)
				{
					massChromatogramTable.ChromatogramTableData[i] = ReadMassChromatogramTableData(reader);
				}
				// Replaces the placeholder cached by LoadChromatogramTable.
				_massChromatogramTable = massChromatogramTable;
			}
		}

		private void ReadMassChromatogramTableV100(byte[] readBuf, short size)
		{
			using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(readBuf)))
			{
				MassChromatogramTableV100 massChromatogramTable = new MassChromatogramTableV100();
				// Version 100 header is 8 bytes: two Int16 and 4 skipped; its segments use the
				// same layout as version 200.
				massChromatogramTable.NumSegments = reader.ReadInt16();
				massChromatogramTable.StrVersion = reader.ReadInt16();
				reader.ReadBytes(4);
				massChromatogramTable.ChromatogramTableData = new MassChromatogramTableData[size];
				for (int i = 0; i < size; i++)
				{
					massChromatogramTable.ChromatogramTableData[i] = ReadMassChromatogramTableData(reader);
				}
				MassChromatogramTable newMassChromatogramTable = new MassChromatogramTable();
				newMassChromatogramTable.NumSegments = massChromatogramTable.NumSegments;
				newMassChromatogramTable.ChromatogramTableData = new MassChromatogramTableData[size];
				// CopyTo copies element references, so the segment objects read above are reused,
				// not duplicated.
				massChromatogramTable.ChromatogramTableData.CopyTo(newMassChromatogramTable.ChromatogramTableData, 0);
				// Fields absent from version 100 get the same values the MassChromatogramTable
				// constructor sets.
				newMassChromatogramTable.BlockCount = 3;
				newMassChromatogramTable.SegCount = 50;
				newMassChromatogramTable.AllSegSet = 0;
				newMassChromatogramTable.AllTicNone = 0;
				_massChromatogramTable = newMassChromatogramTable;
			}
		}

		/// <summary>
		/// Read data from a stream.
		/// </summary>
		/// <param name="reader">Reader positioned at the segment data</param>
		private static MassChromatogramTableDataV000 ReadMassChromatogramTableDataV000(System.IO.BinaryReader reader)
		{
			// Oldest segment layout: the same as version 100/200, except that each MC element ends
			// in 16 skipped bytes instead of the calculation table and ppm fields.
			MassChromatogramTableDataV000 massChromatogramTableData = new MassChromatogramTableDataV000();
			massChromatogramTableData.TICMicNone = reader.ReadInt32();
			massChromatogramTableData.BaseShift = reader.ReadInt16();
			massChromatogramTableData.DrawStic = reader.ReadInt16();
			massChromatogramTableData.MicTableId = reader.ReadInt32();
			massChromatogramTableData.TicTableNum = reader.ReadInt16();
			massChromatogramTableData.AutoFactor = reader.ReadInt16();

			for (int i = 0; i < 64; i++)
			{
				MassChromatogramTICElementV000 ticElement = new MassChromatogramTICElementV000();
				ticElement.ZoomRatio = reader.ReadSingle();
				ticElement.DrawFlag = reader.ReadInt16();
				ticElement.Event = reader.ReadInt16();
				ticElement.AcqMode = reader.ReadUInt16();
				reader.ReadBytes(6);
				massChromatogramTableData.TICTable[i] = ticElement;
			}

			massChromatogramTableData.MCTableNum = reader.ReadInt16();
			if (massChromatogramTableData.MCTableNum < 0 || massChromatogramTableData.MCTableNum > massChromatogramTableData.MCTable.Length)
			{
				throw new System.IO.InvalidDataException();
			}
			massChromatogramTableData.LocalUse = reader.ReadInt16();

			for (int i = 0; i < 128; i++)
			{
				MassChromatogramMCElementV000 mcElement = new MassChromatogramMCElementV000();
				mcElement.ZoomRatio = reader.ReadSingle();
				mcElement.DrawFlag = reader.ReadInt16();
				mcElement.Event = reader.ReadInt16();
				mcElement.StartMass = reader.ReadInt32();
				mcElement.EndMass = reader.ReadInt32();
				mcElement.Adduct = reader.ReadInt32();
				mcElement.Charge = reader.ReadInt16();
				mcElement.AdductName = Tool.CharsToString(reader.ReadChars(16));
				mcElement.Channel = reader.ReadInt16();
				// In this layout the 16 bytes after Channel are skipped.
				reader.ReadBytes(16);
				massChromatogramTableData.MCTable[i] = mcElement;
			}

			massChromatogramTableData.Segment = reader.ReadInt16();
			reader.ReadBytes(14);
			return massChromatogramTableData;
		}

		private void ReadMassChromatogramTableV000(byte[] readBuf, short size)
		{
			using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(readBuf)))
			{
				MassChromatogramTableV000 massChromatogramTable = new MassChromatogramTableV000();
				// Same 8-byte header as version 100.
				massChromatogramTable.NumSegments = reader.ReadInt16();
				massChromatogramTable.StrVersion = reader.ReadInt16();
				reader.ReadBytes(4);
				massChromatogramTable.ChromatogramTableData = new MassChromatogramTableDataV000[size];
				for (int i = 0; i < size; i++)
				{
					massChromatogramTable.ChromatogramTableData[i] = ReadMassChromatogramTableDataV000(reader);
				}
				MassChromatogramTable newMassChromatogramTable = new MassChromatogramTable();
				newMassChromatogramTable.NumSegments = massChromatogramTable.NumSegments;
				newMassChromatogramTable.StrVersion = massChromatogramTable.StrVersion;
				// Version 0 has no block, segment or all-segment fields, so the constructor values
				// are written.
				newMassChromatogramTable.BlockCount = 3;
				newMassChromatogramTable.SegCount = 50;
				newMassChromatogramTable.AllTicNone = 0;
				newMassChromatogramTable.AllSegSet = 0;
				newMassChromatogramTable.ChromatogramTableData = new MassChromatogramTableData[size];
				for (int i = 0; i < size; i++)
				{
					// Every field is copied into the current element types, so callers only ever
					// see a MassChromatogramTable.
					newMassChromatogramTable.ChromatogramTableData[i] = new MassChromatogramTableData();
					newMassChromatogramTable.ChromatogramTableData[i].TICMicNone = massChromatogramTable.ChromatogramTableData[i].TICMicNone;
					newMassChromatogramTable.ChromatogramTableData[i].BaseShift = massChromatogramTable.ChromatogramTableData[i].BaseShift;
					newMassChromatogramTable.ChromatogramTableData[i].DrawStic = massChromatogramTable.ChromatogramTableData[i].DrawStic;
					newMassChromatogramTable.ChromatogramTableData[i].MicTableId = massChromatogramTable.ChromatogramTableData[i].MicTableId;
					newMassChromatogramTable.ChromatogramTableData[i].TicTableNum = massChromatogramTable.ChromatogramTableData[i].TicTableNum;
					newMassChromatogramTable.ChromatogramTableData[i].AutoFactor = massChromatogramTable.ChromatogramTableData[i].AutoFactor;
					for (int j = 0; j < 64; j++)
					{
						newMassChromatogramTable.ChromatogramTableData[i].TICTable[j] = new MassChromatogramTICElement();
						newMassChromatogramTable.ChromatogramTableData[i].TICTable[j].ZoomRatio = massChromatogramTable.ChromatogramTableData[i].TICTable[j].ZoomRatio;
						newMassChromatogramTable.ChromatogramTableData[i].TICTable[j].DrawFlag = massChromatogramTable.ChromatogramTableData[i].TICTable[j].DrawFlag;
						newMassChromatogramTable.ChromatogramTableData[i].TICTable[j].Event = massChromatogramTable.ChromatogramTableData[i].TICTable[j].Event;
						newMassChromatogramTable.ChromatogramTableData[i].TICTable[j].AcqMode = massChromatogramTable.ChromatogramTableData[i].TICTable[j].AcqMode;
					}
					newMassChromatogramTable.ChromatogramTableData[i].MCTableNum = massChromatogramTable.ChromatogramTableData[i].MCTableNum;
					newMassChromatogramTable.ChromatogramTableData[i].LocalUse = massChromatogramTable.ChromatogramTableData[i].LocalUse;
					for (int j = 0; j < 128; j++)
					{
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j] = new MassChromatogramMCElement();
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].ZoomRatio = massChromatogramTable.ChromatogramTableData[i].MCTable[j].ZoomRatio;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].DrawFlag = massChromatogramTable.ChromatogramTableData[i].MCTable[j].DrawFlag;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].Event = massChromatogramTable.ChromatogramTableData[i].MCTable[j].Event;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].StartMass = massChromatogramTable.ChromatogramTableData[i].MCTable[j].StartMass;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].EndMass = massChromatogramTable.ChromatogramTableData[i].MCTable[j].EndMass;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].Adduct = massChromatogramTable.ChromatogramTableData[i].MCTable[j].Adduct;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].Charge = massChromatogramTable.ChromatogramTableData[i].MCTable[j].Charge;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].AdductName = massChromatogramTable.ChromatogramTableData[i].MCTable[j].AdductName;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].Channel = massChromatogramTable.ChromatogramTableData[i].MCTable[j].Channel;
						// Version 0 stores no ppm settings, so type 0 with a value of 200 is
						// filled in; CalcTbl keeps the empty MassCalcTable from the element
						// constructor.
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].ppmType = 0;
						newMassChromatogramTable.ChromatogramTableData[i].MCTable[j].ppm = 200;
					}
					newMassChromatogramTable.ChromatogramTableData[i].Segment = massChromatogramTable.ChromatogramTableData[i].Segment;
				}
				_massChromatogramTable = newMassChromatogramTable;
			}
		}

		/// <summary>
		/// Converts chromatogram table data
		/// </summary>
		/// <param name="massChromatogramTable">Mass chromatogram table</param>
		/// <param name="chromatogramTableObj">out ChromatogramTableObj</param>
		private static void ConvertMassChromatogramTableToChromatogramTableObject(MassChromatogramTable massChromatogramTable, out ChromatogramTableObject chromatogramTableObj )
		{
			// Only the MC ranges survive the conversion; TIC elements and the adduct, charge,
			// calculation and ppm fields are dropped.
			chromatogramTableObj = new ChromatogramTableObject( );
			chromatogramTableObj.NumSegments = massChromatogramTable.NumSegments ;

			// NumSegments equals the number of segment records read, since both come from the
			// stream's first Int16.
			chromatogramTableObj.ChromatogramTableData = new ChromatogramTableData[massChromatogramTable.NumSegments];
			for( int i = 0; i < massChromatogramTable.NumSegments; i++)
			{
				chromatogramTableObj.ChromatogramTableData[i] = new ChromatogramTableData( );

				// MCTableNum was checked to lie within 0..128 when read, so indexing the 128-slot
				// MCTable stays in range.
				short num = massChromatogramTable.ChromatogramTableData[i].MCTableNum ;

				chromatogramTableObj.ChromatogramTableData[i].MCTableNum = num;

				// Only the first MCTableNum entries are copied; a value of 3 gives a 3-element
				// array from slots 0 to 2.
				chromatogramTableObj.ChromatogramTableData[i].MCTable = new ChromatogramMCElement[num];
				for( int j = 0; j < num; j++ )
				{
					ChromatogramMCElement mc = new ChromatogramMCElement( )
					{
						ZoomRatio        = massChromatogramTable.ChromatogramTableData[i].MCTable[j].ZoomRatio     ,
						DrawChromatogram = massChromatogramTable.ChromatogramTableData[i].MCTable[j].DrawFlag      ,
						Event            = massChromatogramTable.ChromatogramTableData[i].MCTable[j].Event         ,
						StartMass        = massChromatogramTable.ChromatogramTableData[i].MCTable[j].StartMass     ,
						EndMass          = massChromatogramTable.ChromatogramTableData[i].MCTable[j].EndMass       ,
					};
					chromatogramTableObj.ChromatogramTableData[i].MCTable[j] = mc ;
				}
			}		
		}

		/// <summary>
		/// Get Chromatogram Table informatio (Chromatogram Table parameter/TIC Table All SegNo 64 numbers/MIC Table All SegNo 128 numbers)
		/// </summary>
		/// <returns>Chromatogram Table informatio</returns>
		public override ChromatogramTableObject GetChromatogramTable( )
		{
			// _chromatogramTableObj is an inherited cache; once built it is returned on every
			// later call.
			if( _chromatogramTableObj == null )
			{
				// If loading fails, nothing is cached here and null is returned.
				if( LoadChromatogramTable().Succeeded() )
				{
					ConvertMassChromatogramTableToChromatogramTableObject( _massChromatogramTable, out _chromatogramTableObj );
				}
			}
			return _chromatogramTableObj ;
		}
		#endregion
	}
	#endregion
}
