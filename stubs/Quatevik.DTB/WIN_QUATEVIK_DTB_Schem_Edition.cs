// Replaces the missing Quatevik.DTB base library: the older name of the schema editor.
namespace Quatevik.DTB
{
    /// <summary>
    /// The older name of the schema editor, on a new schema or on the schema of a file
    /// </summary>
    public class WIN_QUATEVIK_DTB_Schem_Edition : WIN_QUATEVIK_DTB_Conception
    {
        public WIN_QUATEVIK_DTB_Schem_Edition() : base(new Quatevik_DTB_Schema(), "")
        {
        }

        public WIN_QUATEVIK_DTB_Schem_Edition(string sFileName) : base(new Quatevik_DTB_Schema(sFileName), sFileName)
        {
        }
    }
}
