using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using fenvavik.utils.Image;

namespace fenvavik.OrderLabManager.Plugin
{
	public delegate void OnOrderLabManagerPluginStart();
	public delegate void OnOrderLabManagerPluginProgress(int percent);
	public delegate void OnOrderLabManagerPluginEnd(int status, string statusMessage);

	/// <summary>
	/// A lab's module that processes the jobs of an order; the host loads it and hands it in.
	/// ProcessOrder processes the job with that number of the order, raising start, progress and
	/// end; it returns -1 and sets error when the job fails.
	/// </summary>
	public abstract class OrderLabManagerPlugin
	{
		public abstract event OnOrderLabManagerPluginStart OrderLabManagerPluginStart;
		public abstract event OnOrderLabManagerPluginProgress OrderLabManagerPluginProgress;
		public abstract event OnOrderLabManagerPluginEnd OrderLabManagerPluginEnd;

		public abstract int ProcessOrder(int jobNumber, ref string error, AccessDatabase bd, Order order, string lang, DTPConfigFile dtpConfig, ImageProcessing imageProc);
	}
}
