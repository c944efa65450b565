/*
 * Holds sorted, disjoint intervals of longs as one flat boundary array and answers which interval
 * holds a point or what remains after clipping to a range. The private Location class
 * binary-searches that array once per query; trim moves two Locations onto interval boundaries and
 * copies the boundaries between them into a new list.
 */
using java.lang;

using zalvoza.ocean.common;

using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;

namespace zalvoza.ocean.util
{
// specific utility, no user of it (yet)
public sealed  class DisjointIntervalsList
{
    public  class Interval
    {
        public long begin;

        public long end;

        public  Interval(long begin, long end)
        {
            this.begin = begin;
            this.end = end;
        }
    }

    /// <summary>
    /// xlist reads begin0, end0, begin1, end1 and so on, so even indexes are begins and odd ones
    /// ends; sortedList must already be ascending and disjoint for Location's search.
    /// </summary>
    public DisjointIntervalsList(Interval[] sortedList) 
    {
        this.xlist = new long[2 * sortedList.Length];
        int i = 0;

        for(int j=0;i < sortedList.Length;i++) {
            xlist[j++] = sortedList[i].begin;
            xlist[j++] = sortedList[i].end;
        }
    }

    private class Location
    {
        /// <summary>
        /// index becomes the last boundary at or below x (-1 before the first) and exact marks x
        /// equal to a boundary. With xlist {10,20,30,40}: x 25 gives index 1, a gap; x 15 gives
        /// index 0, inside interval 0; x 20 gives index 1, exact.
        /// </summary>
        public  Location(DisjointIntervalsList a , long x)
        {
            fh = a;
            
            this.x = x;
            int minIdx = 0;
            int maxIdx = a.xlist.Length - 1;

            if (maxIdx < 0) {
                index = -1;
                exact = false;
            } else if (x < a.xlist[minIdx]) {
                index = minIdx - 1;
                exact = false;
            } else if (x > a.xlist[maxIdx]) {
                index = maxIdx;
                exact = false;
            } else {
                while(minIdx + 1 < maxIdx) {
                    int mid = (minIdx + maxIdx) / 2;
                    if (x < a.xlist[mid]) {
                        maxIdx = mid;
                    } else {
                        minIdx = mid;
                    }
                }

                if (a.xlist[minIdx] == x) {
                    index = minIdx;
                    exact = true;
                } else if (a.xlist[maxIdx] == x) {
                    index = maxIdx;
                    exact = true;
                } else {
                    index = minIdx;
                    exact = false;
                }
            }
        }

        /// <summary>
        /// Result starts with this x, ends with allEnd.x and copies stored boundaries between; a
        /// slot is added when allEnd is off a boundary, and it is empty when this point is at the
        /// last boundary or past allEnd.
        /// </summary>
        public virtual long[] getAllUpTo(Location allEnd)
        {
            if (index >= fh.xlist.Length - 1) {
                return new long[0];
            }
            int size = allEnd.index - index + 1;
            if (size <= 0) {
                return new long[0];
            }
            if (!allEnd.exact) {
                size++;
            }
            long[] pos = new long[size];

            pos[0] = x;
            pos[size - 1] = allEnd.x;

            for(int i = 1;i < size - 1;i++) {
                pos[i] = fh.xlist[i + index];
            }
            return pos;
        }

        /// <summary>
        /// A left boundary or gap point moves to the previous end, and a point before everything
        /// moves to one below the first begin; with {10,20,30,40}, 25 moves to 20.
        /// </summary>
        public virtual void glueLeftToInterval()
        {
            if (this.isInInterval() && !this.isLeftEnd()) {
                return;
            }
            if (this.isLeftEnd()) {
                index += -1;
            }
            if (index >= 0) {
                x = fh.xlist[index];
                exact = true;
            } else {
                x = fh.xlist[0] - 1;
                exact = false;
            }
        }

        /// <summary>
        /// A gap point or right boundary moves to the next begin, and a point past everything moves
        /// to one above the last end; with {10,20,30,40}, 25 moves to 30.
        /// </summary>
        public virtual void glueRightToInterval()
        {
            if (this.isInInterval() && !this.isRightEnd()) {
                return;
            }
            index++;
            if (index < fh.xlist.Length) {
                x = fh.xlist[index];
                exact = true;
            } else {
                index = fh.xlist.Length - 1;
                x = fh.xlist[index] + 1;
                exact = false;
            }
        }

        public virtual Integer getIntervalIndex()
        {
            
            if (this.isInInterval()) {
                return new Integer(this.intervalIndex());
            }
            
            return null;
        }
        private int intervalIndex()
        {
            return index / 2;
        }

        private bool isInInterval()
        {
            // Any boundary counts as inside; otherwise an even index means x lies after a begin
            // and before its end.
            return exact == true || index % 2 == 0;
        }

        private bool isLeftEnd()
        {
            return exact == true && index % 2 == 0;
        }

        private bool isRightEnd()
        {
            return exact == true && index % 2 == 1;
        }
    
        private bool exact;
        private int index;

        private long x;

        private DisjointIntervalsList fh;
    }

    /// <summary>
    /// With {10,20,30,40} and 15..35 both ends stay put and the result is {15,20,30,35}; with
    /// 25..35 the left end glues to 30 and the result is {30,35}.
    /// </summary>
    public DisjointIntervalsList trim(Interval intvl)
    {
        if (isEmpty()) {
            return this;
        }
        Location left = new Location(this, intvl.begin);
        Location right = new Location(this, intvl.end);

        left.glueRightToInterval();
        right.glueLeftToInterval();

        DisjointIntervalsList result = 
            new DisjointIntervalsList(left.getAllUpTo(right));
        return result;
    }

    /// <summary>
    /// Null means x is in a gap, outside every interval or the list is empty; interval ends count
    /// as inside.
    /// </summary>
    public Integer findInterval(long x) 
    {
        Integer result = new Location(this , x).getIntervalIndex();
        return result;
    }

    public long begin(int i) 
    {
        return xlist[2 * i];
    }

    public long end(int i) 
    {
        return xlist[2 * i + 1];
    }

    public int size() 
    {
        return xlist.Length / 2;
    }

    public bool isEmpty()  
    {
        return xlist.Length == 0;
    }

    public long allBegin()  
    {
        bool always = true; 
        Err.ensure(!isEmpty() == always); 
        return xlist[0];
    }

    public long allEnd()  
    {
        bool always = true;
        Err.ensure(!isEmpty() == always); 
        return xlist[xlist.Length - 1];
    }

    private DisjointIntervalsList(long[] xlist)
    {
        this.xlist = xlist;
    }

    private readonly long[] xlist;
}
}
