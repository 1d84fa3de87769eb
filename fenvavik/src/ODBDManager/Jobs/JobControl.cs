/*
 * Loads the jobs of one order from the database: one query reads the order's job rows, and then
 * one more query per job reads that job's frame rows. Each row is copied into a Job or FrameJob.
 * The caller passes in the AccessDatabase, and OrderControl uses this class to fill Order.JobList.
 */
using System;
using System.Data;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Jobs
{
	/// <summary>
	/// Jobs of the order database
	/// </summary>
	public class JobControl
	{
		private AccessDatabase bd;

		public JobControl(AccessDatabase bd)
		{
			this.bd = bd;
		}

		/// <summary>
		/// The jobs of an order, each with its frames, or null when it has none
		/// </summary>
		public Job[] findJobsByOrderID(int orderID)
		{
			DataTable jobs = bd.Select("SELECT JobNumber, JobQuantity, LocalProductCode, LocalProductCodeDescription, PrintWidth, PrintHeight, WorkType FROM Jobs WHERE OrderID = ? ORDER BY JobNumber", orderID);
			// Returns null rather than an empty array, so callers must check JobList for null.
			if (jobs.Rows.Count == 0)
				return null;
			Job[] list = new Job[jobs.Rows.Count];
			for (int i = 0; i < list.Length; i++)
			{
				DataRow row = jobs.Rows[i];
				Job job = new Job();
				job.JobNumber = Convert.ToInt32(row["JobNumber"]);
				job.JobQuantity = Convert.ToInt32(row["JobQuantity"]);
				// Text columns read with "as string" become null when the column is DBNull, while
				// Convert.ToInt32 throws on DBNull.
				job.LocalProductCode = row["LocalProductCode"] as string;
				job.LocalProductCodeDescription = row["LocalProductCodeDescription"] as string;
				job.PrintWidth = Convert.ToInt32(row["PrintWidth"]);
				job.PrintHeight = Convert.ToInt32(row["PrintHeight"]);
				job.WorkType = row["WorkType"] as string;
				// This runs one query per job, so an order with 5 jobs makes 6 queries in all. The
				// frames are ordered by FrameNumber, so FramesJobList[f] follows frame order.
				DataTable frames = bd.Select("SELECT PrintsRequested, ProductAdjust FROM JobFrames WHERE OrderID = ? AND JobNumber = ? ORDER BY FrameNumber", orderID, job.JobNumber);
				job.FramesJobList = new FrameJob[frames.Rows.Count];
				for (int f = 0; f < frames.Rows.Count; f++)
				{
					job.FramesJobList[f] = new FrameJob();
					job.FramesJobList[f].PrintsRequested = Convert.ToInt32(frames.Rows[f]["PrintsRequested"]);
					job.FramesJobList[f].ProductAdjust = frames.Rows[f]["ProductAdjust"] as string;
				}
				list[i] = job;
			}
			return list;
		}
	}
}
