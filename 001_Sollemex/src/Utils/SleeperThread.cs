using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	/// <summary>
	/// Sleeps for SleepTimeInMilliSec and then calls the user supplied callback.
	/// Start it on its own thread:
	/// <code>
	///     SleeperThread st = new SleeperThread();
	///     st.SleeperAwakeCallbackHandler =
	///         new SleeperThread.theSleeperAwakeCallbackHandler(SomeCallback);
	///     Thread t = new Thread(st.Sleep);
	///     t.Start();
	/// </code>
	/// See Also ThreadGeneric.
	/// </summary>
	public class SleeperThread
	{
		private int sleepTime = 1000;
		private theSleeperAwakeCallbackHandler sleeperAwakeCallbackHandler;

		public delegate void theSleeperAwakeCallbackHandler();


		public theSleeperAwakeCallbackHandler SleeperAwakeCallbackHandler
		{
			set
			{
				this.sleeperAwakeCallbackHandler = value;

			}
			get
			{
				return this.sleeperAwakeCallbackHandler;
			}
		}


		public SleeperThread()
		{
			this.sleeperAwakeCallbackHandler = null;
		}


		public int SleepTimeInMilliSec
		{
			set
			{
				sleepTime = value;

			}
			get
			{
				return sleepTime;
			}
		}

		/// <summary>
		/// This method actually waits, in a thread context and calls a user supplied callback when done.
		/// It blocks the calling thread, so it is meant to be run on its own thread.
		/// </summary>
		public void Sleep()
		{
			// Blocks the calling thread for the whole period, and the callback then runs on that
			// same thread. Windows Forms controls touched from the callback need Invoke.
			Thread.Sleep(sleepTime);
			if (this.sleeperAwakeCallbackHandler != null)
			{
				this.sleeperAwakeCallbackHandler();
			}
		}




	}
}
