namespace fenvavik.CommonControls
{
	/// <summary>
	/// The titled tree panel of iDeskSelectProductView: the same control as BrowseProducts.
	/// </summary>
	public class TreePanel : fenvavik.iDesk.BrowseProducts
	{
	}
}
