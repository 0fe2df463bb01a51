namespace TallaVia.DBTools {
	/// <summary>
	/// Holds one loaded table and a cursor over it; derived classes supply the SELECT text and may
	/// override its parameters.
	/// </summary>
	public abstract class CDBGenericResultSet
	{
    		// Recordsetul curent (in forma unui DataTable ADO.NET)
		protected CDBGenericTable tableContent;
		protected CDBEngine dbengine;
		protected int currentRow;
		protected int id=-1;
		
		protected string currentColumns="*";
		protected string extraSQL="";

		/// <summary>
		/// Constructor - apelat cand doriti clasa abstracta mostenita cu toate coloanele
		/// </summary>
		public CDBGenericResultSet(CDBEngine engine) : this(engine,"") {}

		/// <summary>
		/// Constructor - apelat cand doriti clasa abstracta mostenita, cu optiunea de a returna doar anumite 
		/// coloane
		/// </summary>
		public CDBGenericResultSet(CDBEngine engine, string columns) : this(engine,columns,"") {}
		public CDBGenericResultSet(CDBEngine engine, string columns, string extraSQL)
		{
			dbengine=engine;
			// An empty columns string keeps the default "*", so every column is selected.
			if(columns.Length>0) currentColumns=columns;
			this.extraSQL=extraSQL;
			
			// Runs before any derived constructor body, so getSelectSQL and getSelectParams must
			// not rely on fields that a subclass sets in its own constructor.
			refresh();
		}

		/// <summary>
		/// Reincarca recordset-ul, fiind utila in special pentru chestii de genul modificare + citire informatii
		/// </summary>
		public virtual void refresh()
		{			
			// Setez indicele curent
			currentRow=-1;

			// Facem cererea SQL pentru a popula recordset-ul
			tableContent=dbengine.executeQuerySQL(getSelectSQL(),getSelectParams(),null);
		}
		
		/// <summary>
		/// Metoda chemata pentru adaugare sau salvare automata.</br>
		/// Daca id>=0 => se face o salvare automata, in baza rezultatului getID>=0;</br>
		/// Altfel se adauga un nou element.
		/// </summary>
		public virtual int addOrSave()
		{
			return id;
		}

		/// <summary>
		/// Functie ce indica faptul ca inregistrarea curenta este duplicate.</br>
		/// Pentru a folosi functia, recordsetul trebuie sa fie pozitionat pe 
		/// fiecare element
		/// </summary>
		public virtual bool isDuplicate()
		{
			return false;
		}

		public virtual int getCount()
		{
			return tableContent.getRowsCount();
		}
		
		/// <summary>
		/// Metoda ce scroleaza inregistrarile, si returneaza false daca
		/// a dat de sfarsit de continut
		/// </summary>
		public virtual bool next()
		{
			// Moves forward only while a row remains after the current one; with zero rows
			// getCount()-1 is -1, so the first call returns false and currentRow stays -1.
			if(currentRow<getCount()-1) {
				currentRow++;
				return true;
			} else return false;			
		}

		protected virtual CDBSQLParams getSelectParams()
		{
			return new CDBSQLParams();
		}

		protected virtual string getExtraSQL()
		{
			return extraSQL;
		}

		protected abstract string getSelectSQL();
		/// <summary>
		/// Metoda de stergere - atentie, altele depind de aceasta stergere
		/// </summary>
		public virtual bool delete()
		{
			return true;
		}

		/// <summary>
		/// Proprietate ID;
		/// </summary>
		public virtual int ID {
			get {
				// Reads the "id" column of the current row, not the id field that the setter
				// writes; before the first next() currentRow is -1.
				return tableContent.getInt(currentRow,"id");
			}
			set {
				id=value;
			}
		}

		public virtual bool searchID(int searchID){
			// Rewinds before the scan, so the search always starts from the first row and, when
			// nothing matches, leaves currentRow on the last row.
			currentRow=-1;
			while(next()) {
				if(ID==searchID) return true;
			}
			return false;
		}
	}
}
