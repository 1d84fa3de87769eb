using System.Drawing;

using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

using Infragistics.Win.UltraWinTree;

namespace fenvavik.iDesk
{
	public partial class iDeskSelectProductControler
	{
		/// <summary>
		/// Loads the products of one list (albums, compositions or gifts) under its root node: each
		/// product hangs from the folder node of its IdCarpeta (from the root itself when IdCarpeta
		/// is the root's id) and is keyed PRODUCTO_kind_id, the key SetSelectedProduct looks for.
		/// </summary>
		/// <param name="products">The products of the list</param>
		/// <param name="tipoProducto">ALBUM, COMPOSITION or GIFT</param>
		internal void setProduct(Product[] products, enumFolderStruct tipoProducto)
		{
			AddProductNodes(view.treeControl.tree, products, tipoProducto, AlbumImage, CompositionImage, GiftImage, productPattern, carpetaPattern);
		}

		/// <summary>
		/// The work of setProduct, shared by both designs' controllers (their trees are keyed alike)
		/// </summary>
		internal static void AddProductNodes(UltraTree tree, Product[] products, enumFolderStruct tipoProducto, Bitmap albumImage, Bitmap compositionImage, Bitmap giftImage, string productPattern, string carpetaPattern)
		{
			string strCarpeta = "Composition";
			Bitmap oBitmap = compositionImage;
			if (tipoProducto == enumFolderStruct.ALBUM)
			{
				strCarpeta = "Album";
				oBitmap = albumImage;
			}
			else if (tipoProducto == enumFolderStruct.GIFT)
			{
				strCarpeta = "Gift";
				oBitmap = giftImage;
			}

			UltraTreeNode utRoot = tree.GetNodeByKey("Main" + strCarpeta);
			if (utRoot == null || products == null)
			{
				return;
			}
			foreach (Product product in products)
			{
				UltraTreeNode utParent = utRoot;
				if (product.IdCarpeta != (int)tipoProducto)
				{
					utParent = tree.GetNodeByKey(string.Format(carpetaPattern, strCarpeta, product.IdCarpeta));
				}
				if (utParent != null)
				{
					utParent = utParent.Nodes.Add(string.Format(productPattern, strCarpeta, product.IDProducto), product.Nombre);
					utParent.Tag = product;
					utParent.Override.NodeAppearance.Image = oBitmap;
					utParent.Override.SelectedNodeAppearance.Image = oBitmap;
					utParent.Override.ExpandedNodeAppearance.Image = oBitmap;
					utParent.Override.HotTrackingNodeAppearance.Image = oBitmap;
				}
			}
		}
	}
}
