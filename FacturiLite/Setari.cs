namespace FacturiLite
{
    /// <summary>
    /// Setarile programului, citite din si scrise in setari.xml langa executabil.
    /// </summary>
    public class Setari
    {
        /// <summary>
        /// Id-ul acestei instalari, ales la prima pornire.
        /// </summary>
        public long myID;
        /// <summary>
        /// Ultimul folder folosit la salvare sau incarcare.
        /// </summary>
        public string initialDirectory;
        /// <summary>
        /// true pentru A4, false pentru A5.
        /// </summary>
        public bool tipPagina;
    }
}
