// Replaces the missing Quatevik.DTB base library: the SQL Server script generator, which
// holds the loop of the four SQL generators; the others change only the dialect.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Quatevik.DTB
{
    /// <summary>
    /// Generator of the CREATE TABLE script of each module, for SQL Server
    /// </summary>
    public class Quatevik_DTB_CODE_MAKER_SQL_SqlServer : Quatevik_DTB_CODE_MAKER
    {
        public override string ToString()
        {
            return "SQL script for SQL Server";
        }

        public override string getDescription()
        {
            return "Class to generate a CREATE TABLE script per module, herited from \r\n" + base.getDescription();
        }

        /// <summary>
        /// Method to get the dialect, which ends the script file name
        /// </summary>
        public virtual string getDialect()
        {
            return "SqlServer";
        }

        /// <summary>
        /// Method to get the SQL type of a column type
        /// </summary>
        /// <param name="sValueType">b, n, l, x, dt, s, sNN or another code</param>
        /// <returns>The SQL type</returns>
        public virtual string getSqlType(string sValueType)
        {
            switch (sValueType)
            {
                case "b": return "BIT";
                case "n": return "INT";
                case "l": return "BIGINT";
                case "x": return "FLOAT";
                case "dt": return "DATETIME";
                case "s": return "NVARCHAR(MAX)";
            }
            return getSizedType(sValueType, "NVARCHAR");
        }

        /// <summary>
        /// Method to get the sized text type of an sNN code, else the code as written
        /// </summary>
        protected string getSizedType(string sValueType, string sSqlType)
        {
            int iLength = 0;
            if (sValueType.StartsWith("s") && int.TryParse(sValueType.Substring(1), out iLength))
                return sSqlType + "(" + iLength + ")";
            return sValueType;
        }

        /// <summary>
        /// Method to get the type of a numeric primary key that numbers itself
        /// </summary>
        public virtual string getAutoNumberType(string sValueType)
        {
            return getSqlType(sValueType) + " IDENTITY(1,1)";
        }

        /// <summary>
        /// Method to get the script part that makes the prefix exist
        /// </summary>
        public virtual string writePrefixCreation(string sPrefixe)
        {
            return "GO\r\nCREATE SCHEMA " + sPrefixe + ";\r\nGO\r\n";
        }

        /// <summary>
        /// Method to get a table name, qualified by the prefix
        /// </summary>
        public virtual string getSqlTableName(Quatevik_DTB_Table oTable)
        {
            return getPrefixe() == "" ? oTable.getName() : getPrefixe() + "." + oTable.getName();
        }

        /// <summary>
        /// Method to write the CREATE TABLE of a table
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <returns>The statement, with the comments</returns>
        public virtual string writeTable(Quatevik_DTB_Table oTable)
        {
            List<string> lst_sLines = new List<string>();
            List<string> lst_sComments = new List<string>();
            Quatevik_DTB_Column oOriginal = null;
            string sLine = "", sResult = "";
            foreach (Quatevik_DTB_Column oCol in oTable.getColumns())
            {
                bool bNumeric = oCol.getValueType() == "n" || oCol.getValueType() == "l";
                if (oCol.getKeyProperty() == "primary")
                    sLine = oCol.getName() + " " + (bNumeric ? getAutoNumberType(oCol.getValueType()) : getSqlType(oCol.getValueType())) + " PRIMARY KEY";
                else
                    sLine = oCol.getName() + " " + getSqlType(oCol.getValueType()) + (oCol.getKeyProperty() == "unique" ? " UNIQUE" : "");
                lst_sLines.Add(sLine);
                lst_sComments.Add(oCol.getComment() == "" ? "" : " -- " + oCol.getComment());
                if (Quatevik_Tools.NoSpace(oCol.getForeignPath()) == "") continue;
                oOriginal = oCol.getOriginalColumn();
                if (oOriginal == null)
                {
                    lst_sComments[lst_sComments.Count - 1] += " -- [ERROR]The column " + oCol.getPath() + " has a foreign path : " + oCol.getForeignPath() + " WITHOUT any linked Column !!!";
                    continue;
                }
                lst_sLines.Add("FOREIGN KEY (" + oCol.getName() + ") REFERENCES " + getSqlTableName(oOriginal.getParentTable()) + "(" + oOriginal.getName() + ")");
                lst_sComments.Add("");
            }
            if (oTable.getComment() != "") sResult += "-- " + oTable.getComment() + "\r\n";
            sResult += "CREATE TABLE " + getSqlTableName(oTable) + " (\r\n";
            for (int i = 0; i < lst_sLines.Count; ++i)
                sResult += "\t" + lst_sLines[i] + (i + 1 < lst_sLines.Count ? "," : "") + lst_sComments[i] + "\r\n";
            return sResult + ");\r\n";
        }

        /// <summary>
        /// Method to write the script of a module
        /// </summary>
        /// <param name="oModule">Our module</param>
        /// <param name="PG_Table">Our progress bar for the tables</param>
        /// <returns>The script</returns>
        public virtual string writeScript(Quatevik_DTB_Module oModule, ref ProgressBar PG_Table)
        {
            string sResult = "";
            List<Quatevik_DTB_Table> lstTables = oModule.getTables();
            sResult += "-- Module : " + oModule.getName() + "\r\n";
            sResult += "-- Created by : " + oModule.getAuthor() + "\r\n";
            sResult += "-- Generated on : " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            sResult += "-- Dialect : " + getDialect() + "\r\n\r\n";
            if (getPrefixe() != "") sResult += writePrefixCreation(getPrefixe()) + "\r\n";
            Quatevik_Tools.PGZero(ref PG_Table, lstTables.Count);
            foreach (Quatevik_DTB_Table oTable in lstTables)
            {
                sResult += writeTable(oTable) + "\r\n";
                Quatevik_Tools.PGPlus(ref PG_Table, 1);
            }
            Quatevik_Tools.PGZero(ref PG_Table, 100);
            return sResult;
        }

        /// <summary>
        /// Method to write a script per module: MODULE_Dialect.sql
        /// </summary>
        public override bool generate(string sPath, ref ProgressBar PG_Modules, ref Label LAB_Modules, ref ProgressBar PG_Table)
        {
            if (!Directory.Exists(sPath)) return false;
            if (oSch == null) return false;
            List<Quatevik_DTB_Module> lstModules = oSch.getModules();
            Quatevik_Tools.PGZero(ref PG_Modules, lstModules.Count);
            foreach (Quatevik_DTB_Module oModule in lstModules)
            {
                Quatevik_Tools.LABMsg(ref LAB_Modules, oModule.getName() + " ... Work In Progress");
                File.WriteAllText(Quatevik_Tools.CompleteDirectory(sPath) + oModule.getName().ToUpper() + "_" + getDialect() + ".sql", writeScript(oModule, ref PG_Table));
                Quatevik_Tools.PGPlus(ref PG_Modules, 1);
            }
            Quatevik_Tools.PGZero(ref PG_Modules, 100);
            Quatevik_Tools.LABMsg(ref LAB_Modules, "...");
            return true;
        }
    }
}
