using System.Drawing;

using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

using Infragistics.Win.UltraWinTree;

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
			string strCarpeta = "Composition";
			Bitmap oBitmap = this.CompositionImage;
			if (tipoProducto == enumFolderStruct.ALBUMS)
			{
				strCarpeta = "Album";
				oBitmap = this.AlbumImage;
			}
			else if (tipoProducto == enumFolderStruct.GIFTS)
			{
				strCarpeta = "Gift";
				oBitmap = this.GiftImage;
			}

			UltraTreeNode utRoot = findParent("Main" + strCarpeta);
			if (utRoot == null || products == null)
			{
				return;
			}
			foreach (Product product in products)
			{
				UltraTreeNode utParent = utRoot;
				if (product.IdCarpeta != (int)tipoProducto)
				{
					utParent = findParent(string.Format(carpetaPattern, strCarpeta, product.IdCarpeta));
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
