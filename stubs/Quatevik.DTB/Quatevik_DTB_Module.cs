// Replaces the missing Quatevik.DTB base library: a module of the schema.
using System.Collections.Generic;
using System.Xml;

namespace Quatevik.DTB
{
    /// <summary>
    /// A module: a name, an author and its tables
    /// </summary>
    public class Quatevik_DTB_Module
    {
        /// <summary>
        /// Our Module element
        /// </summary>
        private XmlElement oElement;

        /// <summary>
        /// Our schema
        /// </summary>
        internal Quatevik_DTB_Schema oSchema;

        internal Quatevik_DTB_Module(XmlElement oModuleElement, Quatevik_DTB_Schema oParentSchema)
        {
            oElement = oModuleElement;
            oSchema = oParentSchema;
        }

        /// <summary>
        /// Method to get the name
        /// </summary>
        /// <returns>The module name</returns>
        public string getName()
        {
            return oElement.GetAttribute("name");
        }

        /// <summary>
        /// Method to get the author
        /// </summary>
        /// <returns>The author</returns>
        public string getAuthor()
        {
            return oElement.GetAttribute("author");
        }

        /// <summary>
        /// Method to get the tables in document order
        /// </summary>
        /// <returns>Our tables</returns>
        public List<Quatevik_DTB_Table> getTables()
        {
            List<Quatevik_DTB_Table> lstTables = new List<Quatevik_DTB_Table>();
            foreach (XmlElement oTableElement in oElement.SelectNodes("Table"))
                lstTables.Add(new Quatevik_DTB_Table(oTableElement, this));
            return lstTables;
        }
    }
}
