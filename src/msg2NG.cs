/*
 * Sends one SMS text through an HTTP gateway's sendmessage API and reports whether the gateway
 * accepted it. Callers fill the public fields, then call SendMessage, which builds a GET URL,
 * parses the XML reply and returns true only when the first statuscode element reads "0"; any
 * exception is shown in a message box and yields false.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.IO;

namespace bulkClient
{
    class msg2NG
    {
        public string NGip = null;
        public string NGport = null;
        public string NGusername = null;
        public string NGpassword = null;
        public string Sender = null;
        public string Recipient = null;
        public string Message = null;
        public string Sendondate = null;

        public bool SendMessage()
        {
            try
            {
                String URIString = "http://" + NGip + ":" + NGport + "/api?action=sendmessage&" +
                               "username=" + Uri.EscapeDataString(NGusername) + "&password=" + Uri.EscapeDataString(NGpassword) +
                               "&recipient=" + Uri.EscapeDataString(Recipient) + "&messagetype=SMS:TEXT&messagedata=" + Uri.EscapeDataString(Message);
                // An empty string leaves the sendondate parameter off the request.
                if (this.Sendondate != string.Empty)
                {
                    URIString = URIString + "&sendondate=" + Sendondate;
                }

                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(URIString);
                myRequest.Method = "GET";

                WebResponse myResponse = myRequest.GetResponse();
                StreamReader sr = new StreamReader(myResponse.GetResponseStream(), Encoding.UTF8);

                XmlDocument xmldoc = new XmlDocument();
                // A null resolver stops LoadXml from fetching external DTDs or entities named in
                // the reply.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(sr.ReadToEnd());
                sr.Close();
                myResponse.Close();

                XmlNodeList elemList = xmldoc.GetElementsByTagName("statuscode");

                // A reply without statuscode makes elemList[0] null, so InnerText throws and the
                // catch returns false.
                if (elemList[0].InnerText == "0") // Return 0 when there are no errors
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                return false;
            }

        }
    }
}
