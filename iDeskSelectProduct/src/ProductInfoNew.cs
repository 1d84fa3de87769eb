/*
 * A redesigned product preview control: a gray caption, a top divider line, the preview image with
 * the red pending-download notice over its lower edge, a bottom divider, and a shaded details box.
 * The details box holds a heading, a body text and a third line. As in ProductInfo, each property
 * passes its value straight to one child control and keeps no state of its own. Setting the image
 * forces an immediate repaint.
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
	public partial class ProductInfoNew : UserControl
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
                // Setting true hides the red notice and setting false shows it, so availability
                // exists only as that label's visibility.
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
				// Write-only. It replaces the notice text without changing whether the notice is
				// shown.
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
                return this.lblViewerTitle.Text;
			}
			set
			{
                // The caption is the separate label at the top. The preview panel's own Title is
                // not changed and keeps its designer text.
                this.lblViewerTitle.Text = value;
			}
		}

        /// <summary>
		/// Property to access title font
		/// </summary>		
        [Category("Personalización")]
		[Browsable(true)]
		[DescriptionAttribute("")]
		[Bindable(true)]
		public System.Drawing.Font TitleFont
		{			
			set
			{
                // Write-only. The font applies to the caption label alone.
                this.lblViewerTitle.Font = value;
			}
		}

        /// <summary>
        /// Property to access titleForeColor
        /// </summary>		
        [Category("Personalización")]
        [Browsable(true)]
        [DescriptionAttribute("")]
        [Bindable(true)]
        public System.Drawing.Color TitleForeColor
        {
            set
            {
                // This changes the Appearance object the designer attached to the caption, which
                // starts gray with bottom-aligned text. Its other settings stay as they are.
                this.lblViewerTitle.Appearance.ForeColor = value;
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
                return this.lblTitleProduct.Text;
            }
            set
            {
                // Shown as the large 16 pt heading at the top of the details box.
                this.lblTitleProduct.Text = value;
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
                // Shown in the 8 pt body label below that heading.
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
				return (System.Drawing.Image)pbTemplateImage.Image;
			}
			set
			{
                pbTemplateImage.Image = value;
                // Redraws the control and its children at once so the new picture appears without
                // waiting for a later paint.
                this.Refresh();
			}
		}
        #endregion      

        #region ui controls        
        /// <summary>
		/// Label with product name
		/// </summary>
		public System.Windows.Forms.Label lbProductName;
		/// <summary>
        /// Panel to show image
        /// </summary>
		public fenvavik.CommonControls.PanelIDesk pnlProductPreview;
        /// <summary>
        /// Label that indicates if product is available
        /// </summary>
        public System.Windows.Forms.Label lblDescargaPendiente;
        /// <summary>
        /// Both dividers are one-pixel-high panels filled with light gray. They are wider than the
        /// 615-pixel control, so the part past its right edge is clipped.
        /// </summary>
        public System.Windows.Forms.Panel pnlHorizontalLineBottom;
        public System.Windows.Forms.Panel pnlHorizontalLineTop;
        public System.Windows.Forms.Label lblTitleProduct;
        public Infragistics.Win.Misc.UltraGroupBox grpBoxProductDetails;
        public Infragistics.Win.Misc.UltraLabel lblViewerTitle;
        /// <summary>
        /// No property sets this label, so callers can reach it only through this public field.
        /// </summary>
        public System.Windows.Forms.Label lblProductFrom;
        /// <summary>
        /// Because this field is public, callers can set Image directly, but that skips the Refresh
        /// done by TemplateImage.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraPictureBox pbTemplateImage;
        #endregion
	}
}
