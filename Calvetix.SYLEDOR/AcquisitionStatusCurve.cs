/*
 * Turns a collection of acquisition status records into chromatograms, one per index block,
 * plotting a caller-chosen numeric property against retention time. The indexer and the enumerator
 * both rebuild a chromatogram on every access by scanning the whole status list for positions
 * inside the block, and nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    public class AcquisitionStatusCurve : IAcquisitionStatusCurve, IEnumerable<IChromatogram>
    {
        private ICollection<CoMSAcquisitionStatus> _statusList;
        private List<Range<int>> _blocks;
        private Func<CoMSAcquisitionStatus, float> _propertySelector;
        /// <summary>
        /// Power of ten that selector values are divided by, also passed on to each chromatogram.
        /// </summary>
        private short _scale;

        public IChromatogram this[ int index ]
        {
            get
            {
                return GetChromatogram( _blocks[index] );
            }
        }

        public int BlockCount
        {
            get
            {
                return _blocks.Count;
            }
        }

        public AcquisitionStatusCurve( ICollection<CoMSAcquisitionStatus> statusList, List<Range<int>> blocks, Func<CoMSAcquisitionStatus, float> propertySelector, short scale )
        {
            _statusList = statusList;
            _blocks = blocks;
            _propertySelector = propertySelector;
            _scale = scale;
        }

        public IEnumerator<IChromatogram> GetEnumerator()
        {
            foreach( var block in _blocks )
            {
                yield return GetChromatogram( block );
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IChromatogram GetChromatogram( Range<int> block )
        {
            var points = new List<ChromatogramPoint>();
            // Block bounds are inclusive positions in the collection's enumeration order, so Start
            // 3 and End 5 keep the fourth through sixth statuses.
            var indexAndValueList = _statusList.Select( (value, index) => new { Value = value, Index = index } ).Where( x => block.Start <= x.Index && x.Index <= block.End ).Select( x => x.Value );
            foreach( var status in indexAndValueList )
            {
                // Intensity is truncated after scaling, so a value of 1234.5 with scale 2 becomes
                // 12.345 and is stored as 12; retention time is capped at int.MaxValue before the
                // cast.
                points.Add( new ChromatogramPoint
                {
                    Intensity = (int)(_propertySelector( status ) * Math.Pow( 10, -_scale )),
                    RetentionTimeMsec = (int)Math.Min( int.MaxValue, status.RetentionTimeMsec ),
                    IsSaturate = false
                }
            );
            }
            // If a block matches no statuses, points stays empty and First throws
            // InvalidOperationException.
            var start = points.First().RetentionTimeMsec;
            var end = points.Last().RetentionTimeMsec;

            return new ChromatogramSYLEDOR( start, end, _scale, points );
        }
    }
}
