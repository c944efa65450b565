/*
 * Keeps a process-wide table of time-zone transition lists and answers offset questions against
 * it. The lists are keyed by the low nine bits of a zone id. updateTable fetches a zone's packed
 * transition bytes through TRANSDUMP, and addTrans decodes them into a Vector of OffsetDST entries
 * (instant, offset in milliseconds, DST flag) in record order. getOffset and getLocalOffset scan
 * that list for the transition in force at a given calendar time, so a zone must be loaded before
 * it is queried. checkID, getIDs and displayTable inspect what is already loaded.
 */
namespace oracle.sql
{
	using System;
	using System.Collections;

	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using java.lang;
	using java.io;
	using java.math;
	using java.sql;
	using java.util;
	using oracle.jdbc.driver;

	public class TIMEZONETAB
	{
		/// <summary>
		/// Shared by every method; maps Integer keys (zone id masked with 511) to one Vector of
		/// OffsetDST per zone, and a later load of the same key replaces the earlier list.
		/// </summary>
		private static java.util.Hashtable zonetab;
		/// <summary>
		/// Bias subtracted from the stored offset hour byte, as OFFSET_MINUTE is for the minute
		/// byte; see the worked value in addTrans.
		/// </summary>
		private static int OFFSET_HOUR;
        private static int OFFSET_MINUTE;
        private static int HOUR_MILLISECOND;
        private static int MINUTE_MILLISECOND;
        /// <summary>
        /// Number of bytes in one transition record.
        /// </summary>
        private static int BYTE_SIZE;

        public TIMEZONETAB () 
		{
		}

        /// <summary>
        /// Byte 0 of _trans holds the record count, and the records follow from index 1, ten bytes
        /// each. Each record holds the century and year (each biased by 100), then the month and
        /// day as 1-based values. Next come hour, minute and second (each stored one higher), the
        /// offset hour and minute (biased by OFFSET_HOUR and OFFSET_MINUTE), and the DST flag.
        /// </summary>
        public static void addTrans(sbyte[] _trans, int _zoneID)
		{
			int[] data;

			data = new int[BYTE_SIZE];
            int tno = _trans[0] & 255;
            
            Vector translist;
            translist = new Vector(tno);

            // i steps 1, 11, 21, ..., so the loop reads exactly tno records; with a count of 0 the
            // stored list is empty.
            for (int i = 1; i < tno * BYTE_SIZE; i += BYTE_SIZE)
			{
				for (int j = 0; j < BYTE_SIZE; ++j)
				{
                    // Masking with 255 turns each signed byte into 0..255, so a byte holding 200
                    // arrives as 200 rather than -56.
                    data[j] = _trans[i+j] & 255;
				}

                // Each byte carries 100 more than its two-digit part, so bytes 121 and 107 give 21
                // * 100 + 7.
                int year = (data[0] - 100) * 100 + (data[1] - 100);
				// The fields are set in the process's default time zone, so the resulting instant
				// depends on that zone.
				Calendar transdate = Calendar.getInstance();
				transdate.set (Calendar.YEAR, year);
				// Calendar months are zero-based, so a stored 1 becomes the first month.
				transdate.set (Calendar.MONTH, data[2] -1);
				transdate.set (Calendar.DATE, data[3]);
				transdate.set (Calendar.HOUR_OF_DAY, data[4] - 1);
				transdate.set (Calendar.MINUTE, data[5] - 1);
				transdate.set (Calendar.SECOND, data[6] - 1);
				transdate.set (Calendar.MILLISECOND, 0);

				Long temp = new Long (transdate.getTime().getTime());
				long time = temp.longValue();

				// Example: bytes 25 and 90 give (25-20)*3600000 + (90-60)*60000 = 19800000 ms,
				// while bytes 15 and 60 give -18000000 ms.
				int offset = (data[7] - OFFSET_HOUR)*HOUR_MILLISECOND + 
					(data[8] - OFFSET_MINUTE)*MINUTE_MILLISECOND;
				sbyte dstflag = (sbyte)data[9];
				

				translist.addElement(new OffsetDST(new Timestamp (time), offset, dstflag));
			}

			// Masked to nine bits, so ids differing only above bit 8 share one entry; put replaces
			// any list already stored under that key.
			zonetab.put(new Integer(_zoneID&511), translist);
		
		}



		/// <summary>
		/// Returns true only when the masked id is not yet a key of the table, that is, when the
		/// zone has not been loaded.
		/// </summary>
		public static bool checkID(int zid)
		{
			int zoneID = zid & 511;

			int[] IDs;
			int size = zonetab.size ();
			IDs = new int[size];
			IDs = getIDs();

            int sno;
            for (sno = 0; sno < zonetab.size(); ++sno) 
                if (zoneID == IDs[sno])
                    break;
           
            if (sno == zonetab.size())
                return true;
            
            else return false;
		}

		/// <summary>
		/// Prints each transition of the zone to standard output as timestamp, offset and DST flag;
		/// the id is used unmasked here, unlike in addTrans.
		/// </summary>
		public static void displayTable(int _zoneID)
		{
			Vector transtable; 
			transtable = new Vector();

			Timestamp t; 
			t = new Timestamp (0);
			int i, offsetHrToMs = 0, offsetMinToMs = 0;

			transtable = (Vector)zonetab.get (new Integer (_zoneID));

			 Enumeration e = transtable.elements ();

             for (i = 0; i < transtable.size(); i++)
			 {
				 java.lang.System.@out.print(((OffsetDST)transtable.elementAt(i)).getTimestamp().ToString());

				 java.lang.System.@out.print("    "+ ((OffsetDST)transtable.elementAt(i)).getOFFSET());

				 java.lang.System.@out.println("    "+ ((OffsetDST)transtable.elementAt(i)).getDSTFLAG());
			 }
		
		}

		/// <summary>
		/// Copies the table's keys into an array in the Hashtable's enumeration order, which is not
		/// sorted.
		/// </summary>
		private static int[] getIDs()
		{
			int[] temp;
			int size = zonetab.size ();
			temp = new int[size];
			Enumeration e = zonetab.keys ();
            int i = 0;
			while(e.hasMoreElements ())
			{
				temp[i++] = ((Integer)e.nextElement ()).intValue ();
			}

			return temp;
		}
    
       
		/// <summary>
		/// Finds the offset and DST flag in force at a local calendar time and writes them into
		/// _output. Returns 1 when the time falls in the hour beside a DST change (the skipped hour
		/// in spring, the repeated hour in fall), else 0. The scan expects entries in ascending
		/// time order.
		/// </summary>
		[JavaThrownExceptions("2;java/lang/NullPointerException;java/sql/SQLException;")]
		public static sbyte getLocalOffset(Calendar _antsessdate, int _ztid, OffsetDST _output)
            
		{
			int i = 0;
			int indexBefore = 0, indexAfter = 0;
			int daylight = 0;

			Calendar afterTransition = Calendar.getInstance();
			Calendar beforeTransition = Calendar.getInstance();
			Calendar antsessdate = Calendar.getInstance();

			antsessdate.setTime(new Timestamp(_antsessdate.getTime().getTime()));

            Vector translist;
			translist = new Vector();

			Timestamp fmttimestamp;

            // The search key is the first instant of the input's month, so the pair found brackets
            // the month start rather than the exact time; the checks further down then step back
            // to the right entry.
            Calendar antsesscal = Calendar.getInstance();
            antsesscal.set(Calendar.YEAR, antsessdate.get(Calendar.YEAR));
            antsesscal.set(Calendar.MONTH, antsessdate.get(Calendar.MONTH));
            antsesscal.set(Calendar.DATE, 1);
            antsesscal.set(Calendar.HOUR_OF_DAY, 0);
            antsesscal.set(Calendar.MINUTE, 0);
            antsesscal.set(Calendar.SECOND, 0);
            antsesscal.set(Calendar.MILLISECOND, 0);

            fmttimestamp = new Timestamp (antsesscal.getTime().getTime());
            Timestamp antsesstime = fmttimestamp;
			
            int compresult = 0;


			translist = (Vector)zonetab.get (new Integer (_ztid & 511));

			Enumeration e = translist.elements ();

		
		
			int ei = 0;

			// Example: with transitions T0 < T1 < T2 and the month start between T0 and T1, the
			// loop gives ei = 1, indexBefore 0, indexAfter 1 and i = 1. A month start before T0
			// throws SQLException.
			while (e.hasMoreElements())
			{
				if (((java.util.Date)antsesstime).before((java.util.Date)((OffsetDST)e.nextElement()).getTimestamp()))
				{
					if (ei == 0)
					{
						SQLException ex = new SQLException ();
						throw  ex;
					}
					{
						indexBefore = ei-1;
						indexAfter = ei;
						i = ei;
						
					}
					break;
				}
				ei++;
				
			}

            // When no transition follows the month start, the last entry applies and daylight
            // stays 0.
            if (ei == translist.size()) 
            {
                i = ei-1;
            }
            
            else
            {
                int offsetB, offsetA, dstflagB, dstflagA;

                offsetB = ((OffsetDST)translist.elementAt(indexBefore)).getOFFSET();
                offsetA = ((OffsetDST)translist.elementAt(indexAfter)).getOFFSET();
                dstflagB = ((OffsetDST)translist.elementAt(indexBefore)).getDSTFLAG();
                dstflagA = ((OffsetDST)translist.elementAt(indexAfter)).getDSTFLAG();

				beforeTransition.setTime (((OffsetDST)translist.elementAt(indexBefore)).getTimestamp());
				afterTransition.setTime (((OffsetDST)translist.elementAt(indexAfter)).getTimestamp());

				// Shifts both transition instants by their own offsets into local time; an offset
				// of -19800000 adds -5 hours and, since the remainder keeps its sign, -30 minutes.
				beforeTransition.add (Calendar.HOUR, offsetB/HOUR_MILLISECOND);
				beforeTransition.add (Calendar.MINUTE, (offsetB%HOUR_MILLISECOND)/MINUTE_MILLISECOND);

				afterTransition.add (Calendar.HOUR, offsetA/HOUR_MILLISECOND);
				afterTransition.add (Calendar.MINUTE, (offsetA%HOUR_MILLISECOND)/MINUTE_MILLISECOND);

				// Before the earlier transition, i - 2 is used; between the two transitions, i -
				// 1. In spring, a later time that lies before the earlier transition once moved
				// back an hour also takes i - 1.
				if(antsessdate.before (beforeTransition))
				{
					i = i-2;
				}

				else if (antsessdate.before (afterTransition) && (!antsessdate.Equals (afterTransition)))
				{
						i = i - 1;
				}

				else if (dstflagB < dstflagA)
				{
					antsessdate.add (Calendar.HOUR, -1);
					if (antsessdate.before (beforeTransition))
					{
						i = i -1 ;
					}
				}
			
			
			// The daylight tests compare against the caller's _antsessdate, not the copy moved
			// back an hour above.
			if (dstflagB < dstflagA)
			{
				//Spring

				afterTransition.add (Calendar.HOUR, -1);
				// Spring: 1 only when the time is in [after - 1 hour, after), the local hour the
				// change skips.
				if (afterTransition.after (_antsessdate)) daylight = 0;
				else
				{
					afterTransition.add (Calendar.HOUR, 1);
					if (afterTransition.after (_antsessdate)) daylight =1;
					
					else daylight = 0;
				}
			}
			else if (dstflagA < dstflagB)
			{
				//fall

				afterTransition.add (Calendar.HOUR, 1);
				// Fall: 1 only when the time is in [after, after + 1 hour], the hour that occurs
				// twice.
				if (afterTransition.before (_antsessdate)) daylight = 0;
				else
				{
					afterTransition.add (Calendar.HOUR, -1);
					if (afterTransition.after (_antsessdate)) daylight =0;
					
					else daylight = 1;
				}
			}

				
			}

			// The offset and flag of entry i are copied into the caller's object, so _output must
			// be non-null.
			_output.setOFFSET (((OffsetDST)translist.elementAt(i)).getOFFSET());
			_output.setDSTFLAG (((OffsetDST)translist.elementAt(i)).getDSTFLAG());

			return (sbyte)daylight;
		}




		/// <summary>
		/// Returns the offset in milliseconds of the last transition not later than the exact
		/// instant, with no month-start rounding; a time before the first transition throws
		/// SQLException.
		/// </summary>
		[JavaThrownExceptions("2;java/lang/NullPointerException;java/sql/SQLException;")]
		public static int getOffset(Calendar _antsessdate, int _ztid)
		{
			int i;
			int indexBefore = 0, indexAfter = 0;
			int daylight = 0;

			Vector results = new Vector();

            Vector translist;
			translist = new Vector();

			Timestamp antsess;
			antsess = new Timestamp (_antsessdate.getTime().getTime());

			translist = (Vector)zonetab.get (new Integer (_ztid & 511));

			Enumeration e = translist.elements ();

			int ei = 0;

			while (e.hasMoreElements())
			{
				if (antsess.before((java.util.Date)((OffsetDST)e.nextElement()).getTimestamp()))
				{
					if (ei == 0)
					{
						SQLException ex = new SQLException ();
						throw  ex;
					}
                    break; 
				}
				ei++;
			}

			// When the loop ends without finding a later transition, ei equals the list size, so i
			// is the last index.
			i = ei-1; 
			return ((OffsetDST)translist.elementAt(i)).getOFFSET();
		}

	
	
		/// <summary>
		/// Loads or reloads one zone; a null byte dump raises NullPointerException and leaves the
		/// table unchanged.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/lang/NullPointerException;")]
		public static void updateTable (Connection _conn, int _ztid)
		{
			sbyte[] trans;
			trans = TRANSDUMP.getTransitions (_conn, _ztid);
			
			if (trans == null)
			{
				NullPointerException e = new NullPointerException ();
				throw e;
			}
			else
			{
				addTrans (trans, _ztid);
			}
		}

        
		/// <summary>
		/// Sets the constants and creates the shared table before any static method runs.
		/// </summary>
		static TIMEZONETAB()
		{
			MINUTE_MILLISECOND = 60000;
			HOUR_MILLISECOND = 3600000;
			OFFSET_HOUR = 20;
            OFFSET_MINUTE = 60;
            BYTE_SIZE = 10;
            zonetab = new java.util.Hashtable();
		}

		[JavaFlags(4227072)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (Object)base.MemberwiseClone();
		}
	}

}
