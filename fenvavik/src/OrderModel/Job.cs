namespace fenvavik.OrderModel
{
	/// <summary>
	/// One job of an order: a product (LocalProductCode), its print size and how many copies.
	/// WorkType is "PRINT" for plain prints.
	/// </summary>
	public class Job
	{
		public int JobNumber;
		public int JobQuantity;
		public string LocalProductCode;
		public string LocalProductCodeDescription;
		public int PrintWidth;
		public int PrintHeight;
		public string WorkType;
		public FrameJob[] FramesJobList;
	}

	/// <summary>
	/// What a job does with one frame: how many prints and how the image fits the paper.
	/// </summary>
	public class FrameJob
	{
		public int PrintsRequested;
		public string ProductAdjust;
	}
}
