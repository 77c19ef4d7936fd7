using System;

namespace CYVETO.Sys
{
	/// <summary>
	/// Vlastnosti oznacene tímto atributem se do Ispu nekopirují
	/// - patří sem například property zjištené z databáze (jako je název firmy a nebo celé jméno uživatele v tabulce Klienti)
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,
		AllowMultiple=false,
		Inherited=true)]
	public class ISPNeCopyAttribute: Attribute
    {
		/// <summary>
		/// konstruktor nastavujici atribut - vlastnost ma priznak ISPNeCopy=True
		/// </summary>
		public ISPNeCopyAttribute()
		{
		}
	}
}
