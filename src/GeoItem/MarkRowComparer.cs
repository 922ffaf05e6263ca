/*
 * Orders mark rows in ascending order of modification date, then of state note, for any sort that
 * accepts an IComparer.
 */
using System.Collections.Generic;

namespace GarveVel.GeoItem
{
    public class MarkRowComparer : IComparer<GeoItemDS.DSOrders.GBASE_MARKRow>
    {
        public int Compare(GeoItemDS.DSOrders.GBASE_MARKRow row1, GeoItemDS.DSOrders.GBASE_MARKRow row2)
        {
            // When two rows share a date, the comparison falls back to STATE_NOTE to order them.
            if (row1.DATE_MODIF == row2.DATE_MODIF)
            {
                return row1.STATE_NOTE.CompareTo(row2.STATE_NOTE);
            }
            else
            {
                return row1.DATE_MODIF.CompareTo(row2.DATE_MODIF);
            }
        }
    }
}
