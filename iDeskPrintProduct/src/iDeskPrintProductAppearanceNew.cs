/*
 * Extends iDeskCommonAppearance with eight image paths for the print-product screen: a plain and a
 * Selected image for each of product, print type, margin and no margin. Each one is a plain string
 * property with empty Description and Category, and it is edited in the design-time grid with
 * RelativeFileNameEditor. iDeskPrintProductControllerNew casts its appearance to this type and
 * copies these eight strings to the view as paths. By contrast, it loads the inherited textures as
 * bitmaps itself.
 */
using fenvavik.CommonControls;
using System.ComponentModel;
using System.Drawing.Design;
using fenvavik.utils;

namespace fenvavik.iDesk
{
	public class iDeskPrintProductAppearanceNew : iDeskCommonAppearance 
	{
		#region campos privados

		/// <summary>
		/// None of the eight fields has an initialiser, so each property returns null until set,
		/// and the controller then hands null to the matching view property.
		/// </summary>
		private string printProductImage;
		private string printProductImageSelected;
		private string printProductTypeImage;
		private string printProductTypeImageSelected;
		private string printProductMarginImage;
		private string printProductMarginImageSelected;
		private string printProductNoMarginImage;
		private string printProductNoMarginImageSelected;

		#endregion

		#region getset

		/// <summary>
		/// Each image property is paired with a Selected property, and the controller assigns every
		/// one of them to the view property with the same name.
		/// </summary>
		[Description(""),
		Category(""),
		Browsable(true),
		Bindable(true)]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductImage
		{
			get { return printProductImage; }
			set { printProductImage = value; }
		}

		[Description("" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductImageSelected
		{
			get { return printProductImageSelected; }
			set { printProductImageSelected = value; }
		}

		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductTypeImage
		{
			get { return printProductTypeImage; }
			set { printProductTypeImage = value; }
		}


		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductTypeImageSelected
		{
			get { return printProductTypeImageSelected; }
			set { printProductTypeImageSelected = value; }
		}


		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductMarginImage
		{
			get { return printProductMarginImage; }
			set { printProductMarginImage = value; }
		}


		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductMarginImageSelected
		{
			get { return printProductMarginImageSelected; }
			set { printProductMarginImageSelected = value; }
		}


		[Description( "" ),
		Category( "" ),
		Browsable(true),
		Bindable(true)]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductNoMarginImage
		{
			get { return printProductNoMarginImage; }
			set { printProductNoMarginImage = value; }
		}


		[Description(""),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PrintProductNoMarginImageSelected
		{
			get { return printProductNoMarginImageSelected; }
			set { printProductNoMarginImageSelected = value; }
		}

		#endregion
	}
}
