// Replaces the missing Quatevik.DTB base library: the base of the interface generators.
namespace Quatevik.DTB.GUI
{
    /// <summary>
    /// Base of the interface generators
    /// </summary>
    public abstract class Quatevik_DTB_GUI_CODE_MAKER
    {
        /// <summary>
        /// Method to get our description
        /// </summary>
        /// <returns>A description of this interface generator</returns>
        public virtual string getDescription()
        {
            return "Quatevik Database Table Builder interface maker";
        }
    }
}
