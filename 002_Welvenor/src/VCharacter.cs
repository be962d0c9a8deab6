using System;
using System.Windows.Forms;
using Welvenor;

namespace Welvenor
{
    [Serializable]
    public class VCharacter : z_kq_z
    {

        public char value;
        /// <summary>
        /// Private, so only code inside VCharacter can create one; no class is passed to the base.
        /// </summary>
        private VCharacter(char c) : base((z_gv_z)null)
        {
            value = c;
        }
    }
}
