/*
 * Text-based number helpers: extracting a signed decimal number from arbitrary text, and rounding
 * to a given count of decimal places half-up, away from zero or toward zero. The rounding methods
 * split a decimal into integer and fraction, work on the fraction's digit string, then rebuild a
 * string with GetOddelovacDesMist and parse it back with Convert.ToDecimal, so formatting and
 * parsing follow the current culture. The double overloads pass through decimal and back.
 */
using System;

namespace CYVETO.CYVETOFramework
{

	[Serializable()]	
	public sealed class MathEx
	{
		/// <summary>
		/// Vraci z celeho stringu vsechna cela cisla
		/// </summary>
		/// <param name="cisloText"></param>
		/// <returns></returns>
		public static string VratVsechnyCislaZeStringu(string cisloText)
		{
			return MathEx.VratVsechnyCislaZeStringu(cisloText,false,false);
		}

        public static string VratVsechnyCislaZeStringu(string cisloText, bool jenKladna, bool bezOddelDesmist)
        {
            // A null cisloText throws here. A character is kept only if it is a digit, a minus
            // before any digit, or the first separator; with a comma separator "ab-12,5x,3" yields
            // "-12,53".
            char[] pole = cisloText.ToCharArray();
            bool muzeBytMinus = !jenKladna;
            bool muzeBytDesetinaCast = !bezOddelDesmist;
            string retVal = "";
            int tmp;
            foreach (char znak in pole)
                if (znak == '-' && muzeBytMinus)
                {
                    retVal = "-";
                    muzeBytMinus = false;
                }
                else
                {
                    if (znak == MathEx.GetOddelovacDesMist()[0] && muzeBytDesetinaCast)
                    {
                        retVal = retVal + MathEx.GetOddelovacDesMist();
                        muzeBytMinus = false;
                        muzeBytDesetinaCast = false;
                    }
                    else
                    {
                        if (Int32.TryParse(znak.ToString(), out tmp))
                        {
                            retVal = retVal + Convert.ToInt32(znak.ToString());
                            muzeBytMinus = false;
                        }
                    }
                }
			// Results with no digit are emptied, and a fraction with no integer part gets a 0:
			// "-,5" becomes "-0,5" and ",5" becomes "0,5".
			if ( retVal == "-" ) retVal = "";
			if ( retVal == GetOddelovacDesMist() ) retVal = "";
			if ( retVal == "-" + GetOddelovacDesMist() ) retVal = "";
			if ( retVal.Length > 2)
				if ( retVal.Substring(0,2) == "-" + GetOddelovacDesMist() )
					retVal = "-0" + retVal.Substring(1);
			if ( retVal.Length > 1)
				if ( retVal[0] == GetOddelovacDesMist()[0] )
					retVal = "0" + retVal;
			return retVal;
		}
		
		public static string GetOddelovacDesMist()
		{
			// Formats pi in the current culture and returns the character after its 3, such as "."
			// for "3.14159..." or "," for "3,14159...".
			string temp = Math.PI.ToString();
			return temp[temp.IndexOf("3") + 1].ToString();
		}
		
		public static double Round(double value, int position)
		{
			decimal temp = Convert.ToDecimal(value);
			temp = Round(temp,position);
			return Convert.ToDouble(temp);
		}
		public static decimal Round(decimal value,int position)
		{
			decimal temp = value;
			decimal integer = decimal.Truncate(value);
			decimal floater = value - integer;
			// The fraction string is expected to start with "0" and the separator, or "-0" and the
			// separator when negative, hence removing 2 or 3 characters; a zero fraction prints as
			// "0" and is padded first.
			string hodnota = floater.ToString();
			if (hodnota.Length == 1) hodnota = hodnota + ",00";
			bool znamenko = false;
			if (hodnota.IndexOf("-")==0){
				hodnota = hodnota.Remove(0,3);
				znamenko = true;
			}else hodnota = hodnota.Remove(0,2);
			int delka;
			delka = hodnota.Length;
			int i = delka - 1;
			int znak = 0;
			bool round = false;
			decimal valuedo = 1;
			// Only the digit at index position decides the rounding, so it is half-up on the first
			// dropped digit: for 2.345 at 2 places the digits "345" give 5, so 34 + 1 = 35 and the
			// result is 2.35.
			for (i = delka - 1; i >= position; i--){
				znak = Convert.ToInt32(hodnota.Substring(i,1));
				if (round) znak++;
				if ((znak < 5) || (i > position)) 
				{
					round = false;
				}
				else{
					round = true;
				}
			}
			while(hodnota.Length <= position) hodnota = hodnota + "0";
			hodnota = hodnota.Substring(0,position);
			if (znak < 5) valuedo = 0;
			if (position == 0){
				if (znamenko) temp = integer - valuedo;else temp = integer + valuedo;
			}else{
				floater = Convert.ToDecimal(hodnota) + valuedo;
				string newhodnota = "";
				bool found = true;
				int j = 1;
				// Converting the kept digits to a decimal drops their leading zeros, so they are
				// rebuilt here: 1.005 at 2 places keeps "00", adds 1 and becomes 1.01.
				while ((found) && (hodnota.Length > j))
				{
					found = (hodnota.Substring(j - 1,1) == "0");
					j++;
					if (found) newhodnota = newhodnota + "0";
				}
				// A carry that turns the digits into a 1 followed by zeros moves into the integer
				// part: 1.96 at 1 place gives 9 + 1 = 10, so the result is 2.0.
				if ((floater > 9)&&(floater.ToString().Substring(floater.ToString().Length -1,1) == "0")&&(valuedo == 1)&&(floater.ToString().Substring(0,1)=="1")){
					if (newhodnota == ""){
						floater = 0;
						if (znamenko) integer--; else integer++;
					}else{
						floater = 0;
						newhodnota = newhodnota.Remove(newhodnota.Length - 1,1) + "1";
					}
				}
				hodnota = integer.ToString() + GetOddelovacDesMist() + newhodnota +floater.ToString();
				temp = Convert.ToDecimal(hodnota);
				// Between -1 and 0 the integer part is 0 and the rebuilt string is positive, so
				// the sign is added back: -0.345 at 2 places gives -0.35.
				if (znamenko) 
					if (temp > 0) temp = Convert.ToDecimal("-" + hodnota);
			}
			return temp;
		}
		public static double RoundUp(double value, int position)
		{
			decimal temp = System.Convert.ToDecimal(value);
			temp = RoundUp(temp,position);
			return Convert.ToDouble(temp);
		}
		public static decimal RoundUp(decimal value, int position)
		{
			bool znamenko = false;
			if (value < 0) znamenko = true;
			decimal temp = value;
			decimal horni = Convert.ToDecimal(Math.Ceiling(Convert.ToDouble(value)));
			decimal dolni = Convert.ToDecimal(Math.Floor(Convert.ToDouble(value)));
			// Whole values are returned unchanged; at 0 places a negative value goes to the floor
			// and a positive one to the ceiling, that is, away from zero.
			if (position == 0)
			{
				if (znamenko) temp = dolni; else temp = horni;
				dolni = horni;
			}
			if (horni != dolni)
			{
				horni = Convert.ToDecimal(Math.Abs(decimal.Truncate(value)));
				dolni = Convert.ToDecimal(Math.Abs(value)) - horni;
				string hodnota;
				hodnota = dolni.ToString();
				if (hodnota.Length == 1) hodnota = hodnota + ",00";
				hodnota = hodnota.Remove(0,2);
				while(hodnota.Length <= position) hodnota = hodnota + "0";
				decimal pripocteni = 1;
				// No increment is added when every digit from position on is 0,
				// as happens for padding.
				if (hodnota.Substring(position).TrimEnd('0').Length == 0) pripocteni = 0;
				hodnota = hodnota.Substring(0,position);
				dolni = Convert.ToDecimal(hodnota) + pripocteni;
				string newhodnota = "";
				bool found = true;
				int j = 1;
				while ((found) && (hodnota.Length > j))
				{
					found = (hodnota.Substring(j - 1,1) == "0");
					j++;
					if (found) newhodnota = newhodnota + "0";
				}
				hodnota = horni.ToString() + GetOddelovacDesMist() + newhodnota + dolni.ToString();
				if (znamenko) hodnota = "-" + hodnota;
				temp = Convert.ToDecimal(hodnota);
				// A smaller result means the increment carried: with a comma separator, 2.991 at 2
				// places first builds "2,100", which is then turned into 3.0.
				if (Math.Abs(temp) < Math.Abs(value))
				{
					if ((dolni > 9)&&(dolni.ToString().Substring(dolni.ToString().Length -1,1) == "0")&&(dolni.ToString().Substring(0,1)=="1")){
						if (newhodnota == ""){
							dolni = 0;
							horni ++;
						}else{
							dolni = 0;
							newhodnota = newhodnota.Remove(newhodnota.Length - 1,1) + "1";
						}
					}
					hodnota = horni.ToString() + GetOddelovacDesMist() + newhodnota + dolni.ToString();
					if (znamenko) hodnota = "-" + hodnota;
					temp = Convert.ToDecimal(hodnota);
				}
			}
			return temp;
		}
		public static double RoundDown(double value, int position)
		{
			decimal temp = System.Convert.ToDecimal(value);
			temp = RoundDown(temp,position);
			return Convert.ToDouble(temp);
		}
		public static decimal RoundDown(decimal value, int position)
		{
			int i = 2;
			if (value < 0) i = 3;
			decimal temp = value;
			decimal horni = Convert.ToDecimal(Math.Ceiling(Convert.ToDouble(value)));
			decimal dolni = Convert.ToDecimal(Math.Floor(Convert.ToDouble(value)));
			// Truncates toward zero: at 0 places a negative value takes the ceiling; otherwise the
			// digits past position are cut, so -2.678 at 1 place gives -2.6.
			if (position == 0)
			{
				if (i == 3) temp = horni; else temp = dolni;
				dolni = horni;
			}
			if (horni != dolni)
			{
				horni = decimal.Truncate(value);
				dolni = value - horni;
				string hodnota;
				hodnota = dolni.ToString();
				if (hodnota.Length == 1) hodnota = hodnota + ",00";
				hodnota = hodnota.Remove(0,i);
				while(hodnota.Length <= position) hodnota = hodnota + "0";
				hodnota = hodnota.Substring(0,position);
				hodnota = horni.ToString() + GetOddelovacDesMist() + hodnota;
				temp = Convert.ToDecimal(hodnota);
				if ((i == 3) && (temp > 0)) temp = Convert.ToDecimal("-" + hodnota);
			}
			return temp;
		}
	}
}
