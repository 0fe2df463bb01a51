namespace TallaVia.WindowsFormsTools
{
    /// <summary>
    /// Interface pentru un formular caller de tip SelectForm
    /// </summary>
    public interface CSSelectFormCaller
    {
        /// <summary>
        /// Index chosen in a select form, read or set by the form that opened it.
        /// </summary>
        int SelectedItem { get; set; }
    }

}
