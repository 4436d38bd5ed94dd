/*
 * Records a list layout as plain ordered data: a layout holds bands, and each band holds columns,
 * each with a key, a width and flags for visible, movable and fixed. AddBand appends a new band
 * and returns it, so columns are then added to that band.
 */
using System.Collections.Generic;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Records the bands and columns a list form lays out.
    /// </summary>
    public class rrListLayout
    {
        private readonly List<rrListBand> _bands = new List<rrListBand>();

        public List<rrListBand> Bands { get { return _bands; } }

        public rrListBand AddBand()
        {
            rrListBand band = new rrListBand();
            _bands.Add(band);
            return band;
        }
    }

    public class rrListBand
    {
        private readonly List<rrListColumn> _columns = new List<rrListColumn>();

        public List<rrListColumn> Columns { get { return _columns; } }

        /// <summary>
        /// A key that is already present is added again as another column.
        /// </summary>
        public void AddColumn(string key, int width, bool visible, bool movable, bool isFixed)
        {
            _columns.Add(new rrListColumn { Key = key, Width = width, Visible = visible, Movable = movable, IsFixed = isFixed });
        }
    }

    public class rrListColumn
    {
        public string Key { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public bool Movable { get; set; }
        public bool IsFixed { get; set; }
    }
}
