namespace fenvavik.PRBDManager.PaperSurfaces
{
	/// <summary>
	/// Paper surfaces of the prints; each value is the IdPapel of a Print.
	/// </summary>
	public enum enumPaperSurfaces
	{
		Otro,
		Mate,
		Semimate,
		Brillo,
		Smoothluster,
		Ultrasmoothhiluster,
		Finegrainedluster,
		Seda,
		Luster,
		Deepmate,
		HighgLoss,
		Mateseda,
		Metallic,
		Duratrans,
		Sinplastificar
	}
}
