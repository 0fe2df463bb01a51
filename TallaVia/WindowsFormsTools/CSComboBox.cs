/*
 * Combo box that keeps its own list of CSListOption pairs and binds it as DataSource, showing each
 * pair's DisplayMember text and returning its ValueMember. Add rebinds after each insertion, Clear
 * drops selection, items and binding, and SelectByValue finds an item by comparing values as
 * strings.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TallaVia.WindowsFormsTools
{   
    public class CSComboBox : ComboBox
    {
        ArrayList valuesList = null;               

        public CSComboBox()
        {
            this.valuesList = new ArrayList();
        }

        public void Add(String display, Object value)
        {
            this.valuesList.Add(new CSListOption(display, value));

            // Nulling DataSource first makes the control re-read the same list, so the new item
            // appears.
            this.DataSource = null;
            this.DataSource = this.valuesList;
            
            this.DisplayMember = "DisplayMember";
            this.ValueMember = "ValueMember";
        }

        public void Clear()
        {
            this.SelectedIndex = -1;
            this.valuesList.Clear();
            this.DataSource = null;
        }

        public void SelectByValue(Object keyValue)
        {
            int old_selected_index = this.SelectedIndex;

            this.BeginUpdate();

            for(int i=0; i < this.Items.Count; i++)
            {
                this.SelectedIndex = i;
                // Convert.ToString gives "" for a null value or key instead of throwing.
                if (Convert.ToString(this.SelectedValue) == Convert.ToString(keyValue))
                {
                    this.EndUpdate();
                    return;
                }
            }

            this.EndUpdate();
            // No match restores the earlier selection, which may be -1.
            this.SelectedIndex = old_selected_index;
        }
    }    
}
