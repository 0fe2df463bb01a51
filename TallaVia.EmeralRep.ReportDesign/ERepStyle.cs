using System.Collections;			// to use ArrayList class

namespace TallaVia.EmeralRep.ReportDesign{
	/// <summary>
	/// Represents a named report style.
	/// </summary>
	public class ERepStyle{

		private string name;

		public ERepStyle(){
			// Same default name as sections and elements use.
			this.Name="no name";
		}

		public ERepStyle(string styleName){
			this.Name=styleName;
		}

		public string Name{
            get { return name; }
            set { name = value; }
        }
	}
}
