using System;

using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
	public partial class iDeskSelectProductControlerNew
	{
		/// <summary>
		/// Loads the products of one list (albums, compositions or gifts) under its root node,
		/// keyed PRODUCTO_kind_id as SetSelectedProduct looks them up.
		/// </summary>
		internal void setProduct(Product[] products, enumFolderStruct tipoProducto)
		{
			throw new NotImplementedException(); // issue 9
		}
	}
}
