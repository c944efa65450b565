/*
 * Drives a SimpleTrackable with simulated progress on a pool thread. Until finish is called, it
 * sets progress to 1 - 2^(-t/halfTime) every 100 ms. It then fills the remainder in ten steps over
 * min(elapsed/4, 500) ms and calls makeReady.
 */
using zalvoza.ocean.common;

namespace zalvoza.ocean.util {

public class ProgressWizard {
	private static int UPDATE_INTERVAL = 100; //ms

	public ProgressWizard(SimpleTrackable trackable, long halfTime) {
		this.trackable = trackable;
		alpha = new Alpha(halfTime);
		startTime = 	java.lang.System.currentTimeMillis();

		ThreadPool.start(new WizardRunner(this));
	}

	public virtual void finish() {
		lock(@lock) {
			finished = true;
			System.Threading.Monitor.Pulse(@lock);
		}
	}

	private long getTime() {
		return (long)(java.lang.System.currentTimeMillis() - startTime);
	}

	private static void finishCastingSpells(SimpleTrackable trackable, long duration) {
		int SPELLS_COUNT = 10;
		long sleepDuration = duration / SPELLS_COUNT;
		double progress = trackable.getProgress();

		for(int i=1; i<=SPELLS_COUNT; i++) {
			// For example, finishing at 1200 ms gives 300 ms, or ten 30 ms sleeps; starting from
			// 0.6, each step adds 0.04 until it reaches 1.0.
			trackable.setProgress(progress + (1-progress)/SPELLS_COUNT*i);
			ThreadPool.sleep(sleepDuration);
		}
	}

	private static long getFinishDuration(long realTime)	{
		return java.lang.Math.min((long)(realTime/4),500L);
	}

	private void wizardProc() {
		long finishDuration;
		lock(@lock) {
			while(!finished) {
				trackable.setProgress(alpha.get(getTime()));
				// The timed wait keeps updates coming without any pulse; the Pulse in finish only
				// ends the wait early.
				@lock.waitFully((long)UPDATE_INTERVAL);
			}
		}
		finishDuration = getFinishDuration(getTime());

		finishCastingSpells(trackable,finishDuration);

		trackable.makeReady();
	}

	private readonly Monitor @lock = new Monitor();

	private readonly SimpleTrackable trackable;

	private class Alpha {
		public Alpha(double halfTime) {
			this.halfTime = halfTime;
		}

		public virtual double get(long time) {
			// At t = halfTime progress is 0.5 and at twice that it is 0.75, approaching 1 as time
			// grows.
			double deg = (double)time / halfTime;
			double res = 1 - java.lang.Math.pow(2,-deg);
			return res;
		}

		private readonly double halfTime;
	}

	public class WizardRunner : java.lang.Runnable {
		public WizardRunner(ProgressWizard wizard) {
			this.wizard = wizard;
		}

		public virtual void run() {
			wizard.wizardProc();
		}

		private ProgressWizard wizard;
	}

	private readonly Alpha alpha;

	private bool finished = false;

	private readonly long startTime;
}

}
