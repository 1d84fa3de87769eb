/*
 * Shows a product's preview image, its name and a description, with a red notice that appears for
 * products not yet downloaded. Each property reads or writes straight into a child control built
 * in InitializeComponent and keeps no state of its own. That means the constructor must have run
 * before any property is used.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.CommonControls;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Fenvavik picture panel for image desk UserControl 
	/// </summary>
	public partial class ProductInfo : UserControl
	{
        #region properties		
        /// <summary>
        /// Flag to know if product is available
        /// </summary>
        /// <code> 
        /// <value> boolean </value> 
        /// </code>
        public bool AvailableProduct
        {
            get
            {
                return !lblDescargaPendiente.Visible;
            }
            set
            {
                // Availability is held only as the notice's visibility: setting true hides the red
                // pending-download label, and setting false shows it.
                lblDescargaPendiente.Visible = !value;
            }
        }

        /// <summary>
        /// Text shown when the product is not available
        /// </summary>
        /// <code> 
        /// <value> string </value> 
        /// </code>
        public string AvailableProductText
		{
			set
			{
				// Write-only. It replaces the designer's default notice text and leaves the
				// notice's visibility as it is.
				lblDescargaPendiente.Text = value;
			}
		}

		/// <summary>
		/// Property to access title
		/// </summary>		
        [Category("Personalización")]
		[Browsable(true)]
		[DescriptionAttribute("")]
		[Bindable(true)]
		public string Title
		{			
			get
			{
                return this.pnlProductPreview.Title;
			}
			set
			{
                this.pnlProductPreview.Title = value;
			}
		}

        /// <summary>
        /// Product description
        /// </summary>
        [Category("Personalización")]
        [Browsable(true)]
        [DescriptionAttribute("")]
        [Bindable(true)]
        public string ProductDescription
        {
            get
            {
                return this.pnlProductDescription.Title;                
            }
            set
            {
                // The description goes into the header text of the inner description panel, whose
                // designer default is "Producto", and not into a label.
                this.pnlProductDescription.Title = value;
            }
        }
        /// <summary>
        /// Product title
        /// </summary>
        [Category("Personalización")]
        [Browsable(true)]
        [DescriptionAttribute("")]
        [Bindable(true)]
        public string ProductTitle
        {
            get
            {
                return this.lbProductName.Text;
            }
            set
            {
                // The name is shown in the label inside the description panel, under that panel's
                // header.
                this.lbProductName.Text = value;
            }
        }

		/// <summary>
		/// Properties to access ImageTemplate
		/// </summary>		
		[Browsable(true)]
		[Category("Personalización")]
		[Description("")]
		[Bindable(true)]
		public System.Drawing.Image TemplateImage
		{
			get
			{
				// If the picture box holds no image, the cast returns null. If it holds an object
				// that is not an Image, the cast throws InvalidCastException.
				return (System.Drawing.Image)pbTemplateImage.Image;
			}
			set
			{
				pbTemplateImage.Image = value;
                // Refresh redraws the control and its children at once instead of waiting for a
                // later paint.
                this.Refresh();
			}
		}
        #endregion
        
        #region ui controls        
		/// <summary>
		/// Panel containig the title, ui controls 
		/// </summary>
		public fenvavik.CommonControls.PanelIDesk pnlProductDescription;
		/// <summary>
		/// Label with product name
		/// </summary>
		private System.Windows.Forms.Label lbProductName;

		/// <summary>
		/// Picture box
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraPictureBox pbTemplateImage;
        /// <summary>
        /// Panel to show image
        /// </summary>
        public fenvavik.CommonControls.PanelIDesk pnlProductPreview;
        /// <summary>
        /// This label is added to the preview panel before the picture box, so it sits in front of
        /// the image's lower edge.
        /// </summary>
        public System.Windows.Forms.Label lblDescargaPendiente;
		#endregion 
	}
}
