/*
 * Defines the handler signature and the event argument for moving rows between two grids; the
 * argument carries the rows being moved and the direction of the move.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CYVETO.XAMLControls.Custom
{
    public delegate void SwapingHandler(Object sender, SwapingArgs e);
    public class SwapingArgs : System.EventArgs
    {
        private List<DataRow> _list = null;
        private CYVETOGrid2Grid.Direction _direct = CYVETOGrid2Grid.Direction.LeftToRight;
        public SwapingArgs(List<DataRow> SwapingRows, CYVETOGrid2Grid.Direction Direction) 
        {
            // Stores the caller's list itself, not a copy, so rows added to it later also appear
            // in SwapingRows.
            this._list = SwapingRows;
            this._direct = Direction;
        }
        public List<DataRow> SwapingRows
        {
            get { return this._list; }
        }
        public CYVETOGrid2Grid.Direction Direction
        {
            get { return this._direct; }
        }
    }
    
    }
