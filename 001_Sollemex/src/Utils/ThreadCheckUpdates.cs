using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
/// <summary>
/// Runs a user supplied method that returns a result code on its own thread,
/// and passes the last result code to the completed callback.
/// <code>
///  ThreadCheckUpdates cu = new ThreadCheckUpdates();
///  cu.StartUpMethod = new ThreadCheckUpdates.DelegateCu(check);
///  cu.ThreadCompletedCallbackHandler = new ThreadCheckUpdates.DelegateCuDone(done);
///  cu.Loop = false;
///  Thread tg = new Thread(cu.Start);
///  tg.Start();
/// </code>
/// </summary>
public class ThreadCheckUpdates
{
	bool loop;


	public bool Loop
	{
		set { loop = value; }
		get { return loop; }
	}

	private DelegateCu startUpMethod;

	public delegate int DelegateCu();
	public delegate void DelegateCuDone(int rc);

	private DelegateCuDone threadCompletedCallbackHandler;


	public DelegateCuDone ThreadCompletedCallbackHandler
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


	///<summary>
	/// The startUpMethod is used to specifiy
	/// the top-level mehtod for spawned thread execution. It is invoked within the
	/// Start() method of this class in a loop.
	///</summary>
	public DelegateCu StartUpMethod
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


	///<summary>
	///  This constructor really does nothing
	/// </summary>
	public ThreadCheckUpdates()
	{
		this.threadCompletedCallbackHandler = null;
		this.startUpMethod = null;
	}

	///<summary>
	/// Stops the loop after the current call of the start up method.
	///</summary>
	public void StopLooping()
	{
		this.loop = false;
	}

	public void Start()
	{
		// The value -2 reaches the callback when no start up method was set. With Loop on, only
		// the last call's result is passed.
		int rcCurrent = -2;
		do
		{
			if (startUpMethod != null)
			{
				rcCurrent = this.startUpMethod();
			}
		} while (loop);
		//Always send a callback when the thread exits.

		if (this.threadCompletedCallbackHandler != null)
		{
			threadCompletedCallbackHandler(rcCurrent);
		}
	}

}
}
