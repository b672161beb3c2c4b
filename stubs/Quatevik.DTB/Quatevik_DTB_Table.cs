// Replaces the missing Quatevik.DTB base library: a table of the schema.
using System.Collections.Generic;
using System.Xml;

namespace Quatevik.DTB
{
    /// <summary>
    /// A table: its database name, its code name and its columns
    /// </summary>
    public class Quatevik_DTB_Table
    {
        /// <summary>
        /// Our Table element
        /// </summary>
        private XmlElement oElement;

        /// <summary>
        /// Our module
        /// </summary>
        internal Quatevik_DTB_Module oModule;

        internal Quatevik_DTB_Table(XmlElement oTableElement, Quatevik_DTB_Module oParentModule)
        {
            oElement = oTableElement;
            oModule = oParentModule;
        }

        /// <summary>
        /// Method to get the database name
        /// </summary>
        public string getName()
        {
            return oElement.GetAttribute("name");
        }

        /// <summary>
        /// Method to get the code name
        /// </summary>
        public string getTrueName()
        {
            return oElement.GetAttribute("truename");
        }

        /// <summary>
        /// Method to get the comment
        /// </summary>
        public string getComment()
        {
            return oElement.GetAttribute("comment");
        }

        /// <summary>
        /// Method to get the foreign path: module.ParentTrueName, or ""
        /// </summary>
        public string getForeignPath()
        {
            return oElement.GetAttribute("foreignpath");
        }

        /// <summary>
        /// Method to get the module name
        /// </summary>
        public string getModuleName()
        {
            return oModule.getName();
        }

        /// <summary>
        /// Method to get the module author
        /// </summary>
        public string getModuleAuthor()
        {
            return oModule.getAuthor();
        }

        /// <summary>
        /// Method to get the columns in document order
        /// </summary>
        /// <returns>Our columns</returns>
        public List<Quatevik_DTB_Column> getColumns()
        {
            List<Quatevik_DTB_Column> lstColumns = new List<Quatevik_DTB_Column>();
            foreach (XmlElement oColumnElement in oElement.SelectNodes("Column"))
                lstColumns.Add(new Quatevik_DTB_Column(oColumnElement, this));
            return lstColumns;
        }

        /// <summary>
        /// Method to get the key column: the first primary one, else the first unique one,
        /// replaced by a later unique one that has a foreign path
        /// </summary>
        /// <returns>The key column, or null</returns>
        public Quatevik_DTB_Column getIDColumn()
        {
            Quatevik_DTB_Column oUnique = null;
            foreach (Quatevik_DTB_Column oCol in getColumns())
            {
                if (oCol.getKeyProperty() == "primary") return oCol;
                if (oCol.getKeyProperty() == "unique" && (oUnique == null || Quatevik_Tools.NoSpace(oCol.getForeignPath()) != ""))
                    oUnique = oCol;
            }
            return oUnique;
        }
    }
}
