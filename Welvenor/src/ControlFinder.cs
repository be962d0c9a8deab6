/*
 * Finds the first control in a control tree whose Name matches a given name, ignoring letter case.
 * FindControl lowercases the name once and passes it to the recursive FindControlIn.
 */
using System;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// Finds controls of a form by name
	/// </summary>
	public class ControlFinder
	{
		public static Control FindControl(object obj, string name)
		{
            Control control = obj as Control;
            if (control == null)
            {
                return null;
            }
            string lowerName = name.ToLower();
            return FindControlIn(control, lowerName);
        }

        /// <summary>
        /// name2 must already be lower case, because only the control's Name is lowercased here; an
        /// upper-case letter in name2 never matches.
        /// </summary>
        public static Control FindControlIn(Control current2, string name2)
        {
            
            if (current2.Name != null && current2.Name.ToLower() == name2)
            {
                return current2;
            }

            Control result = null;
            // The search is depth-first in Controls order, and the first hit in any branch ends
            // the loop.
            foreach (Control kid in current2.Controls)
            {
                result = FindControlIn(kid, name2);
                if (result != null)
                {
                    break;
                }
            }

            return result;
        }
    }
}
