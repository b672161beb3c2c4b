// Replaces the missing Quatevik.DTB base library: the schema kept in an XML file.
using System.Collections.Generic;
using System.Xml;

namespace Quatevik.DTB
{
    /// <summary>
    /// A database schema: its modules, read from the XML document it keeps
    /// </summary>
    public class Quatevik_DTB_Schema
    {
        /// <summary>
        /// Our XML document, which the editor changes and the generators read
        /// </summary>
        internal XmlDocument oDocument = new XmlDocument();

        /// <summary>
        /// An empty schema
        /// </summary>
        public Quatevik_DTB_Schema()
        {
            oDocument.AppendChild(oDocument.CreateElement("Schema")).Attributes.Append(oDocument.CreateAttribute("prefix"));
        }

        /// <summary>
        /// The schema of a file
        /// </summary>
        /// <param name="sFileName">Our XML file</param>
        public Quatevik_DTB_Schema(string sFileName)
        {
            oDocument.Load(sFileName);
        }

        /// <summary>
        /// Method to get the prefix, the database schema name
        /// </summary>
        /// <returns>The prefix</returns>
        public string getPrefixe()
        {
            return oDocument.DocumentElement.GetAttribute("prefix");
        }

        /// <summary>
        /// Method to get the modules in document order
        /// </summary>
        /// <returns>Our modules</returns>
        public List<Quatevik_DTB_Module> getModules()
        {
            List<Quatevik_DTB_Module> lstModules = new List<Quatevik_DTB_Module>();
            foreach (XmlElement oElement in oDocument.DocumentElement.SelectNodes("Module"))
                lstModules.Add(new Quatevik_DTB_Module(oElement, this));
            return lstModules;
        }

        /// <summary>
        /// Method to save the schema
        /// </summary>
        /// <param name="sFileName">Our XML file</param>
        public void save(string sFileName)
        {
            oDocument.Save(sFileName);
        }
    }
}
