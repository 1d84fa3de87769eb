/*
 * Holds the Spanish display text for a form where the user picks a copy size, paper type and
 * margin for an order. Every value is a public, writable instance field with an initializer, so
 * each new instance starts with these strings and callers may overwrite any of them.
 */
namespace fenvavik.iDesk
{
    public class iDeskPrintProductLocalization
    {
        public string FormTitle= "Seleccione el tipo de salida para su pedido";
        public string LocaleFenvavikRights = "© Fenvavik 2007. Todos los derechos reservados.";
        /// <summary>
        /// These two button captions read "Next" and "Cancel".
        /// </summary>
        public string LocaleButtonRight1 = "Siguiente";
        public string LocaleButtonRight2 = "Cancelar";
        public string LocalePrintMargin = "Tipo de margen";
        public string LocalePrintType = "Tipo de papel";
        public string LocaleProducts = "Tamaño de la copia";
        /// <summary>
        /// The default hint asks for all three choices; each suffixed hint below asks only for the
        /// choice its suffix names.
        /// </summary>
        public string LocaleUserInfo_Default = "Seleccione el un tamaño, papel y margen para sus copias";
        public string LocaleUserInfo_PrintMargin = "Seleccione un tipo de margen de sus copias";
        public string LocaleUserInfo_PrintType = "Seleccione un tipo de papel de sus copias";
        public string LocaleUserInfo_Products = "Seleccione un tipo de tañaño para sus copias";
        /// <summary>
        /// Paper-type display names follow; several are left in English.
        /// </summary>
        public string LocalePaperOtro = "Otros";
        public string LocalePaperMate = "Mate";
        public string LocalePaperSemimate = "Semimate";
        public string LocalePaperBrillo = "Brillo";
        public string LocalePaperSmoothluster = "Smooth Luster";
        public string LocalePaperUltrasmoothhiluster = "Ultrasmooth Luster";
        public string LocalePaperFinegrainedluster = "Fine grained luster";
        public string LocalePaperSeda = "Seda";
        public string LocalePaperLuster = "Luster";
        public string LocalePaperDeepmate = "Deep mate";
        public string LocalePaperHighgloss = "High loss";
        public string LocalePaperMateseda = "Mate seda";
        public string LocalePaperMetalico = "Metalico";
        public string LocalePaperDuratrans = "Duratrans";
        public string LocalePaperSinplastificar = "Sin plastificar";
        /// <summary>
        /// These two margin choices read "without frame" and "with frame".
        /// </summary>
        public string LocalePaperNoMargin = "Sin marco";
        public string LocalePaperMargin = "Con marco";
        /// <summary>
        /// Asks the user to choose a product, a paper type and a margin type.
        /// </summary>
        public string LocaleSelectProduct = "Por favor, seleccione un producto, un tipo de papel y el tipo de margen";
    }
}
