using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	/// <summary>
	/// The purpose of a Thread Generic is to execute a user supplied method
	/// on its own thread and not leave the main thread unresponsive.
	/// The user supplied StartUpMethod is invoked as the top-level method,
	/// repeatedly while Loop is true, and ThreadCompletedCallbackHandler is
	/// called when it is done.
	/// <code>
	///     ThreadGeneric tg = new ThreadGeneric();
	///     tg.StartUpMethod = new SSUtils.DelegateNoParameters(preTrialSetup);
	///     tg.ThreadCompletedCallbackHandler = new SSUtils.DelegateNoParameters(preTrialSetupDone);
	///     Thread t = new Thread(tg.Start);
	///     t.Start();
	/// </code>
	/// See Also SleeperThread.
	/// </summary>
	public class ThreadGeneric
	{
		private bool loop;

		private SSUtils.DelegateNoParameters threadCompletedCallbackHandler;

		/// <summary>
		/// If true the start up method is invoked repeatedly until StopLooping() is called.
		/// </summary>
		public bool Loop
		{
			set { loop = value; }
			get { return loop; }
		}

		/// <param name="value">This access must be DelegateNoParameters void f();
		/// i.e. there are no return types and any arguments are ignored.</param>
		public SSUtils.DelegateNoParameters ThreadCompletedCallbackHandler
		{
			set
			{
				this.threadCompletedCallbackHandler = value;
			}
			get
			{
				return this.threadCompletedCallbackHandler;
			}
		}


		private SSUtils.DelegateNoParameters startUpMethod;

		/// <summary>
		/// The startUpMethod is used to specifiy
		/// the top-level mehtod for spawned thread execution. It is invoked within the
		/// Start() method of this class in a loop.
		/// </summary>
		public SSUtils.DelegateNoParameters StartUpMethod
		{
			set
			{
				this.startUpMethod = value;
			}
			get
			{
				return this.startUpMethod;
			}
		}


		/// <summary>
		///  This constructor really does nothing. Just be sure and instance
		///  this class and call Start() on that instance.
		/// </summary>
		public ThreadGeneric()
		{
			this.threadCompletedCallbackHandler = null;
			this.startUpMethod = null;
		}

		/// <summary>
		/// Stops the loop after the current call of the start up method.
		/// </summary>
		public void StopLooping()
		{
			this.loop = false;
		}

		public void Start()
		{
			// The method runs at least once even when Loop is false. StopLooping takes effect only
			// after the current call returns, and loop is not volatile, so a change from another
			// thread may not be seen at once.
			do
			{
				if (startUpMethod != null)
				{
					this.startUpMethod();
				}
			} while (loop);
			//Always send a callback when the thread exits.

			if (this.threadCompletedCallbackHandler != null)
			{
				// Runs on the worker thread, not the UI thread. If the start up method throws,
				// this callback is skipped.
				threadCompletedCallbackHandler();
			}
		}

	}
}
