using System.Collections.Generic;

using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.Generic.Param { 
	/// <summary>
	/// The class is Serializable because Clone makes its deep copy through Tool.DeepCopy, and both
	/// nested layouts must be serializable as well.
	/// </summary>
	[System.Serializable]
	public class PlateLayoutInfo
	{
        public StageLayout Stage
        {
            get;
            set;
        }

        public PlateLayout Plate
        {
            get;
            set;
        }

        /// <summary>
        /// Creates empty stage and plate layouts, so Stage and Plate are never null right after
        /// construction.
        /// </summary>
        internal PlateLayoutInfo()
        {
            this.Stage = new StageLayout();
            this.Plate = new PlateLayout();
            return;
        }

        public PlateLayoutInfo Clone()
        {
            // Unlike the parameter Clone methods, this is a deep copy, so the Columns list is not
            // shared with the source.
            return Tool.DeepCopy<PlateLayoutInfo>(this);
        }



        [System.Serializable]
        public class StageLayout
        {
            /// <summary>
            /// Gets/Set lwRows.
            /// </summary>
            public int Rows
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwColumns.
            /// </summary>
            public List<int> Columns
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwStrRack.
            /// </summary>
            public int StartRack
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwStart.
            /// </summary>
            public int Start
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwHorizontal.
            /// </summary>
            public int Horizontal
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwVertical.
            /// </summary>
            public int Vertical
            {
                get;
                set;
            }

            internal StageLayout()
            {
                this.Rows = 0;
                // Stage Columns is a list of ints, while plate Columns is a single count; it
                // starts empty, not null.
                this.Columns = new List<int>();
                this.StartRack = 0;
                this.Start     = 0;
                this.Horizontal     = 0;
                this.Vertical     = 0;
            }
        }


        [System.Serializable]
        public class PlateLayout
        {
            /// <summary>
            /// Gets/Set lwRows
            /// </summary>
            public int Rows
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwColumns.
            /// </summary>
            public int Columns
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwStart.
            /// </summary>
            public int Start
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwHorizontal.
            /// </summary>
            public int Horizontal
            {
                get;
                set;
            }

            /// <summary>
            /// Gets/Set lwVertical.
            /// </summary>
            public int Vertical
            {
                get;
                set;
            }

            internal PlateLayout()
            {
                this.Rows = 0;
                this.Columns = 0;
                this.Start = 0;
                this.Horizontal = 0;
                this.Vertical = 0;
            }
        }

        public enum VerticalOrder
        {
            /// <summary>
            /// Use File PlateLayoutLRUD0.
            /// </summary>
            TopBottom,

            /// <summary>
            /// Use File PlateLayoutRLUD1.
            /// </summary>
            BottomTop,

            /// <summary>
            /// PlateLayoutLRDU2.
            /// </summary>
            Reversed,
        }

        public enum HorizontalOrder
        {
            /// <summary>
            /// Use File PlateLayoutLRUD0
            /// </summary>
            LeftRight,

            /// <summary>
            /// Use File PlateLayoutRLUD1.
            /// </summary>
            RightLeft,

            /// <summary>
            /// Use File PlateLayoutLRDU2.
            /// </summary>
            Reversed,
        }

        public enum StartPosition
        {
            /// <summary>
            /// The left top.
            /// </summary>
            TopLeft,

            /// <summary>
            /// The right top.
            /// </summary>
            TopRight,

            /// <summary>
            /// The left bottom.
            /// </summary>
            BottomLeft,

            /// <summary>
            /// The right bottom.
            /// </summary>
            BottomRight,
        }
    }
}
