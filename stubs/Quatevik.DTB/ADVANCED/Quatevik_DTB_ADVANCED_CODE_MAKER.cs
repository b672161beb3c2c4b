// Replaces the missing Quatevik.DTB base library: the base of the class generators.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quatevik.DTB.ADVANCED
{
    /// <summary>
    /// Base of the generators that write a class per table
    /// </summary>
    public abstract class Quatevik_DTB_ADVANCED_CODE_MAKER : Quatevik_DTB_CODE_MAKER
    {
        public abstract string writeHeader(ref Quatevik_DTB_Table oTable, string sFilename);
        public abstract string writeMember(ref Quatevik_DTB_Column oCol, string sTabulation = "", bool bLast = false);
        public abstract string writeMembers(ref Quatevik_DTB_Table oTable, string sTabulation = "");
        public abstract string writeConstructor(ref Quatevik_DTB_Table oTable, string sTabulation = "");
        public abstract string writeGetter(ref Quatevik_DTB_Column oCol, string sTabulation = "");
        public abstract string writeGetters(ref Quatevik_DTB_Table oTable, string sTabulation = "");
        public abstract string writeSetter(ref Quatevik_DTB_Column oCol, string sTabulation = "");
        public abstract string writeSetters(ref Quatevik_DTB_Table oTable, string sTabulation = "");
        public abstract string writeWorkshop(ref Quatevik_DTB_Table oTable, string sTabulation = "");
        public abstract string writeClass(ref Quatevik_DTB_Table oTable);
        public abstract bool writeClasses(ref Quatevik_DTB_Module oModule, ref ProgressBar PG_Table, string sPath, ref List<string> lst_sFiles);
    }
}
