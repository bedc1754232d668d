/*
 * Keeps a flat set of string settings in a small XML file. Write saves each Hashtable pair as an
 * entry element with key and value attributes under configuration/settings, and Read gathers them
 * back into a Hashtable. Both methods are static, and AppPath gives the current AppDomain's base
 * directory.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace MELDADEX.RMSPOP.Common
{
    public class ConfigFile
    {
        private ConfigFile()
        {
        }

        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.SetupInformation.ApplicationBase; }
        }

        // WCF설정 파일 읽어 오기
        public static Hashtable Read(string fileName) 
        {
            // A missing file gives an empty table instead of an error, so callers need not check
            // for the file first.
            if(!File.Exists(fileName))
                return new Hashtable();

            Hashtable ht = new Hashtable();
            XmlTextReader xtr = null;

            try 
            {
                xtr = new XmlTextReader(fileName);                                
                bool isSettings = false;
                while (xtr.Read())
                {
                    // Any entry element counts, wherever it sits. A later entry with the same key
                    // overwrites an earlier one, and a missing value attribute stores null.
                    isSettings = xtr.NodeType == XmlNodeType.Element && xtr.Name == "entry";
                    if(isSettings)
                        ht[xtr.GetAttribute("key")] = xtr.GetAttribute("value");                    
                }
            }
            finally 
            {
                // Close runs even when malformed XML makes Read throw, so the file is released.
                if (xtr != null)
                    xtr.Close();
            }

            return ht;
        }        
        
        // WCF설정 파일 쓰기
        public static void Write(string fileName, Hashtable ht)
        {
            XmlTextWriter xtw = null;

            try 
            {
                // Creates or overwrites the file, so the table replaces all earlier contents.
                xtw = new XmlTextWriter(fileName, System.Text.UTF8Encoding.UTF8);
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument();
                xtw.WriteStartElement("configuration");
                xtw.WriteStartElement("settings");

                // Entries follow Hashtable enumeration order, not insertion order, and each key
                // and value is written through ToString.
                IDictionaryEnumerator ide = ht.GetEnumerator();
                while(ide.MoveNext())
                {
                    xtw.WriteStartElement("entry");
                    xtw.WriteAttributeString("key", ide.Key.ToString());
                    xtw.WriteAttributeString("value", ide.Value.ToString());
                    xtw.WriteEndElement();
                }
                // Ends settings first, then configuration.
                xtw.WriteEndElement();
                xtw.WriteEndElement();
            }
            finally 
            {
                if(xtw != null)
                    xtw.Close();
            }
            
        }        
    }
}
