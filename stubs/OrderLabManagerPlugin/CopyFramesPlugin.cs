// Stand-in for a lab's own order plugin (the lab's module that a host loads and hands to
// SendOrder's plugin processing mode), which can't be had here. Written from SendOrder's calls:
// it copies the frames of each job it is given from the order folder into an output folder.
using System.IO;
using fenvavik.iDesk;
using fenvavik.OrderLabManager.Plugin;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using fenvavik.utils.Image;

namespace LabPlugin
{
	/// <summary>
	/// Copies a job's frames from the order folder (spool\DealerOrderNumber) into
	/// output\DealerOrderNumber\JobNumber. A job's frame n is the order's frame n.
	/// </summary>
	public class CopyFramesPlugin : OrderLabManagerPlugin
	{
		private string spoolDir;
		private string outputDir;

		public override event OnOrderLabManagerPluginStart OrderLabManagerPluginStart;
		public override event OnOrderLabManagerPluginProgress OrderLabManagerPluginProgress;
		public override event OnOrderLabManagerPluginEnd OrderLabManagerPluginEnd;

		public CopyFramesPlugin(string spoolDir, string outputDir)
		{
			this.spoolDir = spoolDir;
			this.outputDir = outputDir;
		}

		public override int ProcessOrder(int jobNumber, ref string error, AccessDatabase bd, Order order, string lang, DTPConfigFile dtpConfig, ImageProcessing imageProc)
		{
			if (OrderLabManagerPluginStart != null)
				OrderLabManagerPluginStart();
			Job job = null;
			foreach (Job j in order.JobList)
				if (j.JobNumber == jobNumber)
					job = j;
			if (job == null)
				return Fail(ref error, "Job " + jobNumber + " is not in order " + order.DealerOrderNumber);
			string orderDir = Path.Combine(spoolDir, order.DealerOrderNumber);
			string jobDir = Path.Combine(Path.Combine(outputDir, order.DealerOrderNumber), jobNumber.ToString());
			Directory.CreateDirectory(jobDir);
			for (int i = 0; i < job.FramesJobList.Length; i++)
			{
				string frame = Path.Combine(orderDir, order.FrameList[i].ImageID);
				if (!File.Exists(frame))
					return Fail(ref error, "Missing frame " + frame);
				File.Copy(frame, Path.Combine(jobDir, order.FrameList[i].ImageID), true);
				if (OrderLabManagerPluginProgress != null)
					OrderLabManagerPluginProgress((i + 1) * 100 / job.FramesJobList.Length);
			}
			if (OrderLabManagerPluginEnd != null)
				OrderLabManagerPluginEnd(0, "");
			return 0;
		}

		private int Fail(ref string error, string message)
		{
			error = message;
			if (OrderLabManagerPluginEnd != null)
				OrderLabManagerPluginEnd(-1, message);
			return -1;
		}
	}
}
