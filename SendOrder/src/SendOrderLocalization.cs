/*
 * Holds the Spanish user interface texts for the order sending screens as public instance fields
 * with default values. One instance gives every label, status and message, and because the fields
 * are writable, any text can be replaced on that instance after it is created. The constructor
 * adds nothing, so all values come from the field initializers.
 */
using System.Windows.Forms;

namespace fenvavik.utils.SendOrder
{
	public class SendOrderLocalization
	{
        //Translation
        public string LocaleSendOrderEnvio = "Envío";
        public string LocaleSendOrderHistorial = "Historial";
        public string LocaleSendOrderProceso = "Proceso";
        public string LocaleSendOrderInProcessOrder = "Pedido en proceso";
        public string LocaleSendOrderFilesToSend = "Ficheros a enviar:";
        public string LocaleSendOrderFilesSended = "Ficheros enviados";
        public string LocaleSendOrderState = "Estado";
        public string LocaleSendOrderGroupTitle = "Fichero que se está enviando";
        public string LocaleSendOrderName = "Nombre";
        public string LocaleSendOrderSize = "Tamaño";
        public string LocaleSendOrderBytes = "bytes";
        public string LocaleSendOrderProgress = "Progreso";
        public string LocaleSendOrderRetries = "Reintentos";
        public string LocaleSendOrderOrigen = "Origen";
        public string LocaleSendOrderOrder = "Pedido";
        public string LocaleSendOrderFiles = "Ficheros";
        public string LocaleSendOrderReprocess = "Reprocesar";
        public string LocaleSendOrderTitle = "Procesado de pedidos";
        public string LocaleSendOrderError1 = "Error, no hay carpeta de destino";
        /// <summary>
        /// Despite the Error names, this field and the next hold the idle and processing status
        /// texts and not error messages.
        /// </summary>
        public string LocaleSendOrderError2 = "Inactivo";
        public string LocaleSendOrderError3 = "Procesando";
        /// <summary>
        /// Confirmation text shown before an order is sent again.
        /// </summary>
        public string LocaleSendOrderQuestion = "¿Esta seguro de que desea reenviar el pedido?";
        public string LocaleSendOrderSended = "Enviado";
        public string LocaleSendOrderPending = "Pendiente";
        public string LocaleSendOrderError = "Error";
        public string LocaleSelectOrder = "Debe seleccionar alguna pedido para poder continuar";

        /// <summary>
        /// These two button captions start with a lowercase letter, unlike the other fields, so any
        /// code that refers to them must use that spelling.
        /// </summary>
        public string localeAceptar = "Aceptar";
        public string localeCancelar = "Cancelar";
        /// <summary>
        /// This field holds the same text as LocaleSendOrderName, but it is a separate field, so
        /// changing one does not change the other.
        /// </summary>
        public string LocaleSendOrderProjectName = "Nombre";
        public SendOrderLocalization()
		{}
	}
}
