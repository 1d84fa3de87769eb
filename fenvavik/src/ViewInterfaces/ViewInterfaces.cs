namespace fenvavik.ViewInterfaces
{
	/// <summary>
	/// Marks a screen controller (controller + view pair) that a host program builds and shows.
	/// </summary>
	public interface IViewControlerBase
	{
	}

	/// <summary>
	/// Marks a screen's appearance settings, loaded from a settings file.
	/// </summary>
	public interface IAppearanceBase
	{
	}
}
