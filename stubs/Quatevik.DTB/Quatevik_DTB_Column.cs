// Replaces the missing Quatevik.DTB base library: a column of the schema.
using System.Xml;

namespace Quatevik.DTB
{
    /// <summary>
    /// A column: its database name, its code name, its type and key
    /// </summary>
    public class Quatevik_DTB_Column
    {
        /// <summary>
        /// Our Column element
        /// </summary>
        private XmlElement oElement;

        /// <summary>
        /// Our table
        /// </summary>
        private Quatevik_DTB_Table oTable;

        internal Quatevik_DTB_Column(XmlElement oColumnElement, Quatevik_DTB_Table oParentTable)
        {
            oElement = oColumnElement;
            oTable = oParentTable;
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
        /// Method to get the type: b, n, l, x, dt, s, sNN or another code
        /// </summary>
        public string getValueType()
        {
            return oElement.GetAttribute("type");
        }

        /// <summary>
        /// Method to get the key: primary, unique or ""
        /// </summary>
        public string getKeyProperty()
        {
            return oElement.GetAttribute("key");
        }

        /// <summary>
        /// Method to get the foreign path: module.TableTrueName.columnTrueName, or ""
        /// </summary>
        public string getForeignPath()
        {
            return oElement.GetAttribute("foreignpath");
        }

        /// <summary>
        /// Method to get our table
        /// </summary>
        public Quatevik_DTB_Table getParentTable()
        {
            return oTable;
        }

        /// <summary>
        /// Method to get the code name of our table
        /// </summary>
        public string getTableName()
        {
            return oTable.getTrueName();
        }

        /// <summary>
        /// Method to get our path: module.TableTrueName.columnTrueName
        /// </summary>
        public string getPath()
        {
            return oTable.getModuleName() + "." + oTable.getTrueName() + "." + getTrueName();
        }

        /// <summary>
        /// Method to get the column that our foreign path names
        /// </summary>
        /// <returns>The original column, or null</returns>
        public Quatevik_DTB_Column getOriginalColumn()
        {
            string sPath = Quatevik_Tools.NoSpace(getForeignPath());
            foreach (Quatevik_DTB_Module oModule in oTable.oModule.oSchema.getModules())
                foreach (Quatevik_DTB_Table oOtherTable in oModule.getTables())
                    foreach (Quatevik_DTB_Column oCol in oOtherTable.getColumns())
                        if (oCol.getPath() == sPath) return oCol;
            return null;
        }
    }
}
