using System.Xml.Serialization;

namespace fenvavik.ProductModel.Products
{
	/// <summary>
	/// A product of the catalog. IdCarpeta is the id of the folder that holds it.
	/// </summary>
	public abstract class Product
	{
		public int IDProducto;
		public string CodigoProducto;
		public string Nombre;
		public string DescripcionDetallada;
		public string PathMiniatura;
		public int IdCarpeta;

		/// <summary>
		/// The product's kind, as an enumWorkTypes value.
		/// </summary>
		[XmlIgnore]
		public abstract int iWorkType
		{
			get;
		}
	}

	/// <summary>
	/// An album. TapaWidth and TapaHeight are the cover's size in mm, MinDPI its least resolution.
	/// </summary>
	public class Album : Product
	{
		public double TapaWidth;
		public double TapaHeight;
		public int MinDPI;

		public override int iWorkType
		{
			get { return (int)enumWorkTypes.Album; }
		}
	}

	public class Composition : Product
	{
		public override int iWorkType
		{
			get { return (int)enumWorkTypes.Composition; }
		}
	}

	public class Gift : Product
	{
		public override int iWorkType
		{
			get { return (int)enumWorkTypes.Gift; }
		}
	}
}
