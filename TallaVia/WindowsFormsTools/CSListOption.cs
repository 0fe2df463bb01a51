/*
 * Holds one display text and value pair for CSComboBox; its read-only DisplayMember and
 * ValueMember properties are the names the combo box binds to by string.
 */
using System;

namespace TallaVia.WindowsFormsTools
{
    public class CSListOption
    {
        private String displayMember = "";
        private Object valueMember = null;

        public CSListOption(String displayMember, Object valueMember)
        {
            this.displayMember = displayMember;
            this.valueMember = valueMember;
        }

        public String DisplayMember
        {
            get { return this.displayMember; }
        }

        public Object ValueMember
        {
            get { return this.valueMember; }
        }
    }
}
