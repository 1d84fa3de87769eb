using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
	public partial class iDeskSelectProductControlerNew
	{
		/// <summary>
		/// Loads the products of one list (albums, compositions or gifts) under its root node: each
		/// product hangs from the folder node of its IdCarpeta (from the root itself when IdCarpeta
		/// is the root's id) and is keyed PRODUCTO_kind_id, the key SetSelectedProduct looks for.
		/// </summary>
		/// <param name="products">The products of the list</param>
		/// <param name="tipoProducto">ALBUMS, COMPOSITION or GIFTS</param>
		internal void setProduct(Product[] products, enumFolderStruct tipoProducto)
		{
			iDeskSelectProductControler.AddProductNodes(view.treeControl.tree, products, tipoProducto, AlbumImage, CompositionImage, GiftImage, productPattern, carpetaPattern);
		}
	}
}
