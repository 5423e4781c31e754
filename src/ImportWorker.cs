/*
 * Feeds a list of import items to a sink on its own thread, reporting progress and completion
 * through callbacks tagged with the worker's id. The constructor creates the thread at the given
 * priority without starting it. A Thread can be started only once, so only one start call may be
 * made per worker. Callbacks run on the worker thread, not the caller's.
 */
using System;
using System.Collections.Generic;
using System.Threading;

internal sealed class ImportWorker
{
	private Thread thread;

	private int id;

	internal List<ImportItem> items;

	internal ImportSink sink;

	internal string source;

	internal Action<int, string> completed;

	internal Action<int, float> progress;

	/// <summary>
	/// Every start method in this class is this same single Start call.
	/// </summary>
	internal void LaunchImport()
	{
		thread.Start();
	}

	internal void ResumeImport()
	{
		thread.Start();
	}

	internal void KickImport()
	{
		thread.Start();
	}

	internal void RunImportAgain()
	{
		thread.Start();
	}

	internal void BeginImportBatch()
	{
		thread.Start();
	}

	internal void GoImport()
	{
		thread.Start();
	}

	internal void TriggerImport()
	{
		thread.Start();
	}

	internal void RestartImport()
	{
		thread.Start();
	}

	internal void LaunchImportTwo()
	{
		thread.Start();
	}

	internal void ExecuteImport()
	{
		thread.Start();
	}

	internal void ActivateImport()
	{
		thread.Start();
	}

	internal void BeginImportRun()
	{
		thread.Start();
	}

	internal void StartImportPass()
	{
		thread.Start();
	}

	internal void PushImport()
	{
		thread.Start();
	}

	internal void EnqueueImport()
	{
		thread.Start();
	}

	internal void InvokeImport()
	{
		thread.Start();
	}

	internal void LaunchImportThree()
	{
		thread.Start();
	}

	internal ImportWorker(int id, ThreadPriority priority, List<ImportItem> items, ImportSink sink, string source, Action<int, float> progress, Action<int, string> completed)
	{
		this.id = id;
		thread = new Thread(Run);
		thread.Priority = priority;
		this.items = items;
		this.sink = sink;
		this.source = source;
		this.completed = completed;
		this.progress = progress;
	}

	internal void ResumeImportTwo()
	{
		thread.Start();
	}

	internal void KickImportTwo()
	{
		thread.Start();
	}

	internal void RunImportThree()
	{
		thread.Start();
	}

	/// <summary>
	/// Drives the sink in a fixed order: Start with the source, AddFrame per item in list order,
	/// then Finish. An empty list still gets Start, Finish and the completed callback.
	/// </summary>
	private void Run()
	{
		sink.Start(source);
		for (int i = 0; i < items.Count; i++)
		{
			ImportItem item = items[i];
			sink.AddFrame(item);
			if (progress != null)
			{
				// Fraction done before this item, so 4 items report 0, 0.25, 0.5, 0.75 and never
				// 1; completion is signalled only through completed.
				float @float = (float)i / (float)items.Count;
				progress(id, @float);
			}
		}
		sink.Finish();
		if (completed != null)
		{
			completed(id, source);
		}
	}

	internal void GoImportTwo()
	{
		thread.Start();
	}

	internal void TriggerImportTwo()
	{
		thread.Start();
	}

	internal void StartImportNow()
	{
		thread.Start();
	}

	internal void BeginImportFinal()
	{
		thread.Start();
	}

	internal void InvokeImportTwo()
	{
		thread.Start();
	}

	internal void ResumeImportThree()
	{
		thread.Start();
	}

	internal void LaunchImportFour()
	{
		thread.Start();
	}
}
