/*
 * Writes and reads a small XML file holding one order's final status and its send retry count,
 * using XmlSerializer over the EndOrder class. Both methods catch every exception: a failed save
 * returns false, and a failed read returns Unknown with zero retries. A file written by
 * SaveEndOrderFile is what ReadEndOrderStatus expects to read back.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace fenvavik.utils.SendOrder
{
    public class EndOrderManager
    {
        public EndOrderManager()
        {}

        public static bool SaveEndOrderFile(String filepath, EndOrderStatus status, int sendRetries)
        {
            bool res = false;
            TextWriter writer = null;
            try
            {
                EndOrder endOrder = new EndOrder(status,sendRetries);
                XmlSerializer serializer = new XmlSerializer(typeof(EndOrder));
                // StreamWriter replaces any existing file at this path, so only the latest status
                // is kept.
                writer = new StreamWriter(filepath);
                serializer.Serialize(writer, endOrder);
                res = true;
            }
            catch (Exception e){}
            finally
            {
                if (writer != null)
                    writer.Close();
            }
            // Stays false if construction, opening or serializing threw, because the catch leaves
            // res unchanged.
            return res;
        }

        public static EndOrderStatus ReadEndOrderStatus(String filepath,out int retries)
        {
           // Unknown and zero retries are what a caller gets when the file is missing or cannot be
           // parsed.
           EndOrderStatus status = EndOrderStatus.Unknown;
           TextReader reader = null;
           // An out parameter must be assigned before the try, because the method can return from
           // the catch path without reaching the assignment inside it.
           retries = 0;
           try
           {
                XmlSerializer serializer = new XmlSerializer(typeof(EndOrder));
                reader = new StreamReader(filepath);
                XmlReaderSettings settings = new XmlReaderSettings();
                // Rejects any DTD in the file and sets no resolver, so external references are
                // never fetched while the status is read.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                EndOrder order = (EndOrder)serializer.Deserialize(XmlReader.Create(reader, settings));
                if(order!=null)
                {
                    status = order.Status;
                    retries = order.SendRetries;
                }
           }
           catch (Exception e){}
           finally
           {
                if (reader != null)
                    reader.Close();
           }
            return status;
        }
    }

    /// <summary>
    /// XmlSerializer needs the public parameterless constructor and writes the public Status and
    /// SendRetries properties as elements; the private fields are not serialized themselves.
    /// </summary>
    [Serializable]
    public class EndOrder
    {
        private int sendRetries;
        private EndOrderStatus status;
        public EndOrder()
        { }

        public EndOrder(EndOrderStatus status,int sendRetries)
        {
            this.status = status;
            this.sendRetries = sendRetries;
        }

        public EndOrderStatus Status
        {
            set { status = value; }
            get { return status; }
        }

        public int SendRetries
        {
            set { sendRetries = value; }
            get { return sendRetries; }
        }


    }

}
