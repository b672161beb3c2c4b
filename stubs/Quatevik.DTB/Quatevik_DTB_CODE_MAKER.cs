// Replaces the missing Quatevik.DTB base library: the base of every code generator.
using System.Windows.Forms;

namespace Quatevik.DTB
{
    /// <summary>
    /// Base of the code generators: writes code from a schema
    /// </summary>
    public abstract class Quatevik_DTB_CODE_MAKER
    {
        /// <summary>
        /// Our schema
        /// </summary>
        protected Quatevik_DTB_Schema oSch = null;

        /// <summary>
        /// Method to give the schema to generate from
        /// </summary>
        /// <param name="oSchema">Our schema</param>
        public void setSchema(ref Quatevik_DTB_Schema oSchema)
        {
            oSch = oSchema;
        }

        /// <summary>
        /// Method to get the schema prefix
        /// </summary>
        /// <returns>The prefix</returns>
        public string getPrefixe()
        {
            return oSch.getPrefixe();
        }

        /// <summary>
        /// Method to get our description
        /// </summary>
        /// <returns>A description of this code generator</returns>
        public virtual string getDescription()
        {
            return "Quatevik Database Table Builder code maker";
        }

        /// <summary>
        /// Method to generate the code files
        /// </summary>
        /// <param name="sPath">path of the folder for our code</param>
        /// <param name="PG_Modules">Our progress bar for the modules</param>
        /// <param name="LAB_Modules">Our message for the modules</param>
        /// <param name="PG_Table">Our progress bar for each table</param>
        /// <returns>True if done</returns>
        public abstract bool generate(string sPath, ref ProgressBar PG_Modules, ref Label LAB_Modules, ref ProgressBar PG_Table);
    }
}
