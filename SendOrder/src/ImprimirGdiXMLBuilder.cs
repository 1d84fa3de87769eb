/*
 * Writes an XML settings file of fixed structure for the ImprimirGdi printing tool, naming the
 * image, the printer, the fit mode and the width and height. The constructor does all the work: it
 * opens the file, writes every element in order and closes it, so the file is complete as soon as
 * construction returns. Position, increments, margins and paper size are always written as zero,
 * the page fit is always FILL and the copy count is always 1. The parameterless constructor writes
 * nothing.
 */
using System.Text;
using System.Xml;

namespace fenvavik.utils.SendOrder
{
    public class ImprimirGdiXMLBuilder
    {
        /// <summary>
        /// Used only inside the writing constructor; after that constructor ends it holds a closed
        /// writer.
        /// </summary>
        private XmlTextWriter xmlWriter;
        public ImprimirGdiXMLBuilder()
        {

        }
        #region Llamada
        /// <summary>
        /// Constructor
        /// </summary>
        public ImprimirGdiXMLBuilder(string strFile,
                                     string strPrinter, 
                                     string strImage, 
                                     string strAjuste,
                                     string strWidth,
                                     string strHeight,
                                     string strCopias)
        {
            // Creates the file, or overwrites an existing one, and writes UTF-8, which matches the
            // declaration and covers the accented element names. With no Formatting set, the
            // output has no indentation or line breaks.
            xmlWriter = new XmlTextWriter(strFile, Encoding.UTF8);
            xmlWriter.WriteStartDocument();                         // <? xml version="1.0" encoding="utf-8" ?> 
            xmlWriter.WriteStartElement("ImprimirGdi");             // <ImprimirGdi>
            xmlWriter.WriteStartElement("Configuración");           // <Configuración>
            xmlWriter.WriteStartElement("StationManager");          // <StationManager>
            xmlWriter.WriteStartElement("Url");                     // <Url>
            // Closing an element with no content writes it as an empty element, so Url is always
            // present but blank.
            xmlWriter.WriteEndElement();                            // </Url>
                                
            xmlWriter.WriteEndElement();                            // </StationManager>

            xmlWriter.WriteElementString("NombreDocumento", "Imagen");     // <NombreDocumento>Imagen</NombreDocumento>
            // The image path, printer name, fit mode, width and height are written as given;
            // XmlTextWriter escapes characters such as angle brackets and ampersands, but the text
            // values are never checked.
            xmlWriter.WriteElementString("Imagen", strImage);       // <Imagen>Path</Imagen>
            xmlWriter.WriteElementString("Dispositivo", strPrinter);// <Dispositivo>Printer Name</Dispositivo>
                                
            xmlWriter.WriteStartElement("Posicion");                // <Posicion> 
            xmlWriter.WriteElementString("X", "0");                 //      <X>0</X> 
            xmlWriter.WriteElementString("Y", "0");                 //      <Y>0</Y> 
            xmlWriter.WriteEndElement();                            // </Posicion>

            xmlWriter.WriteStartElement("Incremento");              // <Incremento> 
            xmlWriter.WriteElementString("Horizontal", "0");        //      <Horizontal>0</Horizontal> 
            xmlWriter.WriteElementString("Vertical", "0");          //      <Vertical>0</Vertical> 
            xmlWriter.WriteEndElement();                            // </Incremento>

            xmlWriter.WriteStartElement("Márgenes");                // <Márgenes> 
            xmlWriter.WriteElementString("Horizontal", "0");        //      <Horizontal>0</Horizontal> 
            xmlWriter.WriteElementString("Vertical", "0");          //      <Vertical>0</Vertical> 
            xmlWriter.WriteEndElement();                            // </Márgenes>
                                
            xmlWriter.WriteStartElement("Dimensión");               // <Dimensión> 
            // Ancho and Alto appear both here and under TamañoPapel, so the reader of this file
            // must tell them apart by their parent element.
            xmlWriter.WriteElementString("Ancho", strWidth);         //      <Ancho>Width</Ancho> 
            xmlWriter.WriteElementString("Alto", strHeight);         //      <Alto>Height</Alto> 
            xmlWriter.WriteEndElement();                            // </Dimensión> 
                                
            xmlWriter.WriteElementString("AJUSTE", strAjuste);      // <AJUSTE>Ajuste</AJUSTE> 
                                
            xmlWriter.WriteStartElement("TamañoPapel");             // <TamañoPapel> 
            xmlWriter.WriteElementString("Ancho", "0");             //      <Ancho>0</Ancho>
            xmlWriter.WriteElementString("Alto", "0");              //      <Alto>0</Alto>
            xmlWriter.WriteEndElement();                            // </TamañoPapel> 
                                
            xmlWriter.WriteElementString("AjustePágina", "FILL");   // <AjustePágina>FILL</AjustePágina>
            xmlWriter.WriteElementString("Copias", "1");            // <Copias>1</Copias>
            xmlWriter.WriteEndElement();                            // </Configuración>
            // WriteEndDocument closes every element still open, which here is the ImprimirGdi
            // root.
            xmlWriter.WriteEndDocument();                           // </ImprimirGdi>
            // Close flushes the buffered output to disk and releases the file so the printing tool
            // can open it.
            xmlWriter.Close();
        }
        #endregion
    }
}
