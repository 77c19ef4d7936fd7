/*
 * Plain serializable containers that carry several values together in one object: a project with a
 * participant and three strings, a single DataTable, two DataTables with four int bounds, and five
 * string codes. They have no behaviour beyond their fields. Every constructor leaves all members
 * at their defaults (null references, zero ints) until a caller assigns them.
 */
using System;
using System.Data;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// [Serializable] lets runtime serialization carry the fields, including the cProjekt and
	/// cProjektUcastnik references, and those two types must also be serializable for it to
	/// succeed.
	/// </summary>
	[Serializable()]
	public class NH_Projekt
	{
		private cProjekt projekt;
		private string hlaska;
		private string chyba;
    private string cisloZadosti;
    private cProjektUcastnik ucastnik;
		
		public cProjekt Projekt { get => projekt; set => projekt = value; }
    public cProjektUcastnik Ucastnik { get => ucastnik; set => ucastnik = value; }
    public string Hlaska { get => hlaska; set => hlaska = value; }
    public string Chyba { get => chyba; set => chyba = value; }
    public string CisloZadosti { get => cisloZadosti; set => cisloZadosti = value; }

    public NH_Projekt()
		{
		}
	}

	[Serializable()]
	public class NH_DataTable
	{
		private DataTable retDataTable;

    public DataTable RetDataTable { get => retDataTable; set => retDataTable = value; }
    public NH_DataTable()
		{
		}
	}

	[Serializable()]
	public class NH_DT_DT_Int_Int_Int_Int
	{
    private int minRokNeInvest;
		private int maxRokNeInvest;
		private int minRokInvest;
		private int maxRokInvest;
		private DataTable retDataTableI;
		private DataTable retDataTableN;
   
    public int MinRokNeInvest { get => minRokNeInvest; set => minRokNeInvest = value; }
    public int MaxRokNeInvest { get => maxRokNeInvest; set => maxRokNeInvest = value; }
    public int MinRokInvest { get => minRokInvest; set => minRokInvest = value; }
    public int MaxRokInvest { get => maxRokInvest; set => maxRokInvest = value; }
    public DataTable RetDataTableI { get => retDataTableI; set => retDataTableI = value; }
    public DataTable RetDataTableN { get => retDataTableN; set => retDataTableN = value; }
    public NH_DT_DT_Int_Int_Int_Int()
		{
		}
	}

	[Serializable()]
	public class IK_Bilance
	{
		

    public IK_Bilance()
		{
		}

    public string Paragraf { get; set; }
    public string Polozka { get; set; }
    public string Zdroj { get; set; }
    public string Ucel { get; set; }
    public string UcelovyZnak { get; set; }
  }
}
