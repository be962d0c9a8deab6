/*
 * A serializable VObject holding one char. Its private constructor passes a null class to the
 * base.
 */
using System;
using System.Windows.Forms;
using Welvenor;

namespace Welvenor
{
    [Serializable]
    public class VCharacter : VObject
    {

        public char value;
        private VCharacter(char c) : base((VClass)null)
        {
            value = c;
        }
    }
}
