/*
 * Measures milliseconds elapsed since construction from UTC ticks, and derives a per-second rate
 * of a caller-supplied counter.
 */
using System;
using elmevio.sybelia.impl;

namespace elmevio.sybelia.impl {
	
	public class Clock {
		private /*final*/ long st;
		public Clock(){
			st = System.DateTime.UtcNow.Ticks / System.TimeSpan.TicksPerMillisecond;
		}
		public virtual long getTime(){
			long retValue = System.DateTime.UtcNow.Ticks / System.TimeSpan.TicksPerMillisecond - st;
			return retValue;
		}
		public virtual double getPerSecond(long counter){
			long t = getTime();
			double retValue;
			// Before a millisecond has passed, -1 is returned instead of dividing by zero.
			if (t == 0) {
				retValue = -1;
			}
			else {
				// For example, counter 50 over 200 ms gives 250 per second.
				retValue = (1000d*counter)/t;
			}
			return retValue;
		}
		public override System.String ToString(){
			System.String retValue = "" + getTime();
			return retValue;
		}
	}
}
