/*
 * Turns numbers, dates and fractions into Polish words. Word forms sit in static string arrays and
 * in Hashtables that the static constructor fills once before first use. parse is the entry point
 * for text: it trims and lowercases the input, looks for a unit marker or a slash, and hands the
 * number to numberInWords2 or to ulamekToString. numberInWords2 splits a value into three-digit
 * groups with processNumber, writes each group with a scale word and a unit word after many of the
 * pieces, then calls removeBeforeLast to delete the earlier unit words. ulamekToString writes a
 * numerator as a cardinal and a denominator as an ordinal whose ending follows the numerator,
 * while dateInWords builds a genitive date phrase from its own tables.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;


namespace AKT3.Edytor.Tools
{
	/// <summary>
	/// Summary description for Utils.
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// Keyed by the month number 1–12, which dateInWords looks up with date.Month.
		/// </summary>
		private static Hashtable	monthsDeclined	= new Hashtable(12);	// nominalne nazwy miesiecy
		/// <summary>
		/// Holds keys 1–9 and 11–19 only, with no 0 or 10, so callers reach it only with a units
		/// digit or a full teen value; dateInWords uses it for days and for the last one or two
		/// digits of a year.
		/// </summary>
		private static Hashtable	daysDeclined	= new Hashtable(18);	// nominalne nazwy dni, pierwszych 9 cyfr i nazwy od 11(jedenasta) do 19 (siedemnasta)
		/// <summary>
		/// Keys 0–9 give masculine cardinals (dwa, not dwie); numberInWords2 uses them for integer
		/// digits and decimal counts, dateInWords for the thousands multiplier of a year.
		/// </summary>
		private static Hashtable	digits			= new Hashtable(9);		// tabela zawierajaca nazwy liczebniki od 0 do 9
		/// <summary>
		/// Only keys 1 and 2 exist, so a lookup for any other digit yields null; numberInWords2
		/// reads it only where the digit has just been tested to be 1 or 2.
		/// </summary>
		private static Hashtable	digitsDecimal	= new Hashtable(2);		// dla liczb zawierajacych czesci dziesietne typu 1 i 2 potrzeba inna forma liczebnikow, 1 - jedna i 2 - dwie
		/// <summary>
		/// Keyed by the tens digit 1–9, not by the value, so 30 is looked up as 3.
		/// </summary>
		private static Hashtable	tensDeclined	= new Hashtable(9);		// odmienny zapis nazw od -dziesiata, -dwudziesta, do -dziewiecdziesiata
		/// <summary>
		/// Keys 1–9 stand for a tens digit and keys 11–19 for the full teen value, so tens[2] is
		/// "dwadzieścia" while tens[12] is "dwanaście"; there is no key 10.
		/// </summary>
		private static Hashtable	tens			= new Hashtable(9);		// nazwy od 10-dziesiec, 20-dwadziescia, do 90-dziewiecdziesiat
		/// <summary>
		/// Key 1 is the form after one, key 2 the form after two to four, key 3 the plural
		/// genitive; dateInWords reads only keys 1 and 2.
		/// </summary>
		private static Hashtable	thousands		= new Hashtable(3);		// 1-tysiac, 2-tysiace, 3-tysiecy, potrzeba dokladnie 3 rekordy
		/// <summary>
		/// Keyed by the whole year value 1000–4000; it holds four entries, the constructor argument
		/// being only an initial capacity.
		/// </summary>
		private static Hashtable	thousandsDeclined = new Hashtable(3);	// odmienny zapis dla 1000-tysieczny, 2000-dwutysieczny, 3000-trzytysieczny

		/// <summary>
		/// Rows 0–3 are the scale names for integer groups 0–3 of numberInWords2, from 10^12 down
		/// to 10^3, and rows 4–6 name tenths, hundredths and thousandths; in every row column 0
		/// follows one, column 1 follows two to four and column 2 the rest.
		/// </summary>
		private static string[][] grades = new string[7][];

        private static string[][] units = new string[2][];

		/// <summary>
		/// Keyed by the full value 100–900, so callers multiply the hundreds digit by 100 before
		/// the lookup.
		/// </summary>
		private static Hashtable	hundreds		= new Hashtable(9);		// 100-sto, 200-dwiescie, do 900-dziewiecset
		/// <summary>
		/// Keyed like hundreds by the full value 100–900 and holds all nine entries.
		/// </summary>
		private static Hashtable	hundredsDeclined= new Hashtable(3);		// odmienny zapis 100-setny, 200 - dwusetny, do 900-dziewiecsetny
        
        /// <summary>
        /// Indexed by the value 0–21; entry 2 is the feminine "dwie" because ulamekToString writes
        /// numerators before feminine ordinal denominators, and entry 0 is empty so appending a
        /// zero remainder adds nothing.
        /// </summary>
        private static string[] lgz21 = new string[]
		{	
			"",
			"jeden",
			"dwie",
			"trzy",
			"cztery",
			"pięć",
			"sześć",
			"siedem",
			"osiem",
			"dziewięć",
			"dziesięć",
			"jedenaście",
			"dwanaście",
			"trzynaście",
			"czternaście",
			"piętnaście",
			"szesnaście",
			"siedemnaście",
			"osiemnaście",
			"dziewiętnaście",
			"dwadzieścia",
			"dwadzieścia jeden"
		};


		/// <summary>
		/// Indexed by the tens digit; entry 0 is empty.
		/// </summary>
		private static string[] lgz10 = new string[]
		{
			"",										 
			"dziesięć",
			"dwadzieścia",
			"trzydzieści",
			"czterdzieści",
			"pięćdziesiąt",
			"sześćdziesiąt",
			"siedemdziesiąt",
			"osiemdziesiąt",
			"dziewięćdziesiąt"
		};


		/// <summary>
		/// Indexed by the hundreds digit; entry 0 is empty.
		/// </summary>
		private static string[] lgz100 = new string[]
		{
			"",
			"sto",
			"dwieście",
			"trzysta",
			"czterysta",
			"pięćset",
			"sześćset",
			"siedemset",
			"osiemset",
			"dziewięćset"
		};

		/// <summary>
		/// Row i names the scale 1000^i (row 0 empty), with columns singular, form after two to
		/// four, and plural genitive; ulamekToString passes one row to max1kToStr as its p
		/// argument.
		/// </summary>
		private static string[][] lgzX1000 = new string[][]
		{
			new string[]{"",       "",        ""},
			new string[]{"tysiąc", "tysiące", "tysięcy"},
			new string[]{"milion", "miliony", "milionów"},
			new string[]{"miliard", "miliardy", "miliardów"},
			new string[]{"bilion", "biliony", "bilionów"}
		};

		/// <summary>
		/// Same as lgz21 except entry 2 is the masculine "dwa", which max1kToStr needs before scale
		/// words such as "tysiące".
		/// </summary>
		private static string[] lgp21 = new string[]
		{	
			"",
			"jeden",
			"dwa",
			"trzy",
			"cztery",
			"pięć",
			"sześć",
			"siedem",
			"osiem",
			"dziewięć",
			"dziesięć",
			"jedenaście",
			"dwanaście",
			"trzynaście",
			"czternaście",
			"piętnaście",
			"szesnaście",
			"siedemnaście",
			"osiemnaście",
			"dziewiętnaście",
			"dwadzieścia",
			"dwadzieścia jeden"
		};								

		/// <summary>
		/// Ordinal denominators 0–21; the column is the index worked out from the numerator in
		/// ulamekToString: 0 after "jedna" (jedna czwarta), 1 after two to four (trzy czwarte), 2
		/// otherwise (pięć czwartych). Row 0 is used only when the denominator is zero.
		/// </summary>
		private static string[][] lpz21 = new string[][]
		{			   //		0							  1 
			new string[]{"zerowa", 						      "zerowe", 						"zerowych"},
			new string[]{"pierwsza", 					      "pierwsze", 						"pierwszych"},
			new string[]{"druga", 						      "drugie", 						"drugich"},//2
			new string[]{"trzecia", 					      "trzecie", 						"trzecich"},
			new string[]{"czwarta", 					      "czwarte", 						"czwartych"},
			new string[]{"piąta", 						      "piąte", 							"piątych"},
			new string[]{"szósta", 						      "szóste", 						"szóstych"},
			new string[]{"siódma", 						      "siódme", 						"siódmych"},//7
			new string[]{"ósma",						      "ósme",							"ósmych"},
			new string[]{"dziewiąta", 					      "dziewiąte",						"dziewiątych"},//9
			new string[]{"dziesiąta", 					      "dziesiąte",						"dziesiątych"},//10	
			new string[]{"jedenasta", 					      "jedenaste",						"jedenastych"},//11
			new string[]{"dwunasta", 					      "dwunaste",						"dwunastych"},//12
			new string[]{"trzynasta", 					      "trzynaste",						"trzynastych"},
			new string[]{"czternasta",                         "czternaste",					"czternastych"},		
			new string[]{"piętnasta", 						"piętnaste", 						"piętnastych"},
			new string[]{"szesnasta",					 "szesnaste",	 				"szesnastych"},			
			new string[]{"siedemnasta",                        "siedemnaste",					"siedemnastych"}, //17 		
			new string[]{"osiemnasta",                         "osiemnaste",					"osiemnastych"},
			new string[]{"dziewiętnasta",                      "dziewiętnaste",					"dziewiętnastych"},
			new string[]{"dwudziesta",                         "dwudzieste",					"dwudziestych"},
			new string[]{"dwudziesta pierwsza",                "dwudzieste pierwsze",			"dwudziestych pierwszych"}//21
		};



		/// <summary>
		/// Indexed by the tens digit; the column is picked by the same numerator index as in lpz21.
		/// </summary>
		private static string[][] lpz10 = new string[][]
		{	//					NIJAKI						MESKI ZENSKI
			new string[]{"", 										   "",							""},
			new string[]{"dziesiąta", 					      "dziesiąte",						"dziesiątych"},//10
			new string[]{"dwudziesta", 					      "dwudzieste", 					"dwudziestych"},
			new string[]{"trzydziesta", 				      "trzydzieste", 					"trzydziestych"},//30
			new string[]{"czterdziesta", 				      "czterdzieste", 					"czterdziestych"},
			new string[]{"pięćdziesiąta", 				      "pięćdziesiąte", 					"pięćdziesiątych"},
			new string[]{"sześćdziesiąta", 				      "sześćdziesiąte", 				"sześćdziesiątych"},
			new string[]{"siedemdziesiąta", 			      "siedemdziesiąte", 				"siedemdziesiątych"},
			new string[]{"osiemdziesiąta",                        "osiemdziesiąte", 				"osiemdziesiątych"},//80
			new string[]{"dziewięćdziesiąta", 				"dziewięćdziesiąte", 				"dziewięćdziesiątych"}
		};
						  					   
		/// <summary>
		/// Indexed by the hundreds digit; used for a denominator whose last two digits are zero,
		/// with the same numerator-driven columns.
		/// </summary>
		private static string[][] lpz100 = new string[][]
		{//						 NIJAKI                       MESKI ZENSKI
			new string[]{"", 										   "",							""},
			new string[]{"setna", 					      "setne",							"setnych"},//100
			new string[]{"dwusetna", 					      "dwusetne", 						"dwusetnych"},
			new string[]{"trzechsetna", 				      "trzechsetne", 					"trzechsetnych"},
			new string[]{"czterechsetna", 				      "czterechsetne", 					"czterechsetnych"},//400
			new string[]{"pięćsetna", 					      "pięćsetne", 						"pięćsetnych"},
			new string[]{"sześćsetna", 					      "sześćsetne", 					"sześćsetnych"},
			new string[]{"siedemsetna", 				      "siedemsetne", 					"siedemsetnych"},
			new string[]{"osiemsetna",                        "osiemsetne", 					"osiemsetnych"},//800
			new string[]{"dziewięćsetna", 				"dziewięćsetne", 					"dziewięćsetnych"}
		};
						  					   
		/// <summary>
		/// Rows 1–3 are ordinal endings for thousand, million and milliard with the
		/// numerator-driven columns; max1kMToStr appends one of these to a stem from the prefix
		/// tables.
		/// </summary>
		private static string[][] lpzX1000k = new string[][]
		{//				 NIJAKI                       MESKI ZENSKI
			new string[]{"",									        "",										""},
			new string[]{"tysięczna",					      "tysięczne",								"tysięcznych"},//1000
			new string[]{"milionowa",					      "milionowe",								"milionowych"},//1000000
			new string[]{"miliardowa",					      "miliardowe",								"miliardowych"}//1000000000
		};

		/// <summary>
		/// Compound-word stems for 0–21, glued without a space to an lpzX1000k ending, e.g. "dwu" +
		/// "tysięczne".
		/// </summary>
		private static string[] lpz21_1kp = new string[]
		{
			"",
			"jedno",
			"dwu",
			"trzech",
			"czterech",
			"pięcio",
			"sześcio",
			"siedmio",
			"ośmi",
			"dziewięcio",
			"dziesięcio",
			"jedenasto",
			"dwunasto",
			"trzynasto",
			"czternasto",
			"piętnasto",
			"szesnasto",
			"siedemnasto",
			"osiemnasto",
			"dziewiętnasto",
			"dwudziesto",
			"dwudziestojedno"
		};								


		/// <summary>
		/// Tens stems for compound ordinals, used by max1kMToStr only for a round tens value from
		/// 30 up, e.g. 30 000 gives "trzydziesto" + "tysięczna".
		/// </summary>
		private static string[] lpz10p = new string[]
		{	
			"",
			"dziesięcio",
			"dwudziesto",
			"trzydziesto",
			"czterdziesto",
			"pięćdziesięcio",
			"sześćdziesięcio",
			"siedemdziesięcio",
			"osiemdziesięcio",
			"dziewięćdziesięcio"
		};



		/// <summary>
		/// Hundreds stems for compound ordinals, used only when the group is a round hundred, e.g.
		/// 200 000 gives "dwustu" + "tysięczna".
		/// </summary>
		private static string[] lpz100p = new string[]
		{	
			"",
			"stu",
			"dwustu",
			"trzystu",
			"czterystu",
			"pięćset",
			"sześćset",
			"siedemset",
			"osiemset",
			"dziewięćset"
		};

		/// <summary>
		/// Runs once before any static member is used, so every Hashtable and the grades rows are
		/// filled before a conversion method reads them.
		/// </summary>
		static Utils()
		{
			hundreds.Add(100,"sto");
			hundreds.Add(200,"dwieście");
			hundreds.Add(300,"trzysta");
			hundreds.Add(400,"czterysta");
			hundreds.Add(500,"pięćset");
			hundreds.Add(600,"sześćset");
			hundreds.Add(700,"siedemset");
			hundreds.Add(800,"osiemset");
			hundreds.Add(900,"dziewięćset");

			thousands.Add(1,"tysiąc");
			thousands.Add(2,"tysiące");
			thousands.Add(3,"tysięcy");				

			monthsDeclined.Add(1,"stycznia");
			monthsDeclined.Add(2,"lutego");
			monthsDeclined.Add(3,"marca");
			monthsDeclined.Add(4,"kwietnia");
			monthsDeclined.Add(5,"maja");
			monthsDeclined.Add(6,"czerwca");
			monthsDeclined.Add(7,"lipca");
			monthsDeclined.Add(8,"sierpnia");
			monthsDeclined.Add(9,"września");
			monthsDeclined.Add(10,"października");
			monthsDeclined.Add(11,"listopada");
			monthsDeclined.Add(12,"grudnia");

			tensDeclined.Add(1,"dziesiątego");
			tensDeclined.Add(2,"dwudziestego");
			tensDeclined.Add(3,"trzydziestego");
			tensDeclined.Add(4,"czterdziestego");
			tensDeclined.Add(5,"pięćdziesiątego");
			tensDeclined.Add(6,"sześćdziesiątego");
			tensDeclined.Add(7,"siedemdziesiątego");
			tensDeclined.Add(8,"osiemdziesiątego");
			tensDeclined.Add(9,"dziewięćdziesiątego");

			tens.Add(1,"dziesięć");
			tens.Add(2,"dwadzieścia");
			tens.Add(3,"trzydzieści");
			tens.Add(4,"czterdzieści");
			tens.Add(5,"pięćdziesiąt");
			tens.Add(6,"sześćdziesiąt");
			tens.Add(7,"siedemdziesiąt");
			tens.Add(8,"osiemdziesiąt");
			tens.Add(9,"dziewięćdziesiąt");

			tens.Add(11,"jedenaście");
			tens.Add(12,"dwanaście");
			tens.Add(13,"trzynaście");
			tens.Add(14,"czternaście");
			tens.Add(15,"piętnaście");
			tens.Add(16,"szesnaście");
			tens.Add(17,"siedemnaście");
			tens.Add(18,"osiemnaście");
			tens.Add(19,"dziewiętnaście");

			daysDeclined.Add(1,"pierwszego");
			daysDeclined.Add(2,"drugiego");
			daysDeclined.Add(3,"trzeciego");
			daysDeclined.Add(4,"czwartego");
			daysDeclined.Add(5,"piątego");
			daysDeclined.Add(6,"szóstego");
			daysDeclined.Add(7,"siódmego");
			daysDeclined.Add(8,"ósmego");
			daysDeclined.Add(9,"dziewiątego");

			daysDeclined.Add(11,"jedenastego");
			daysDeclined.Add(12,"dwunastego");
			daysDeclined.Add(13,"trzynastego");
			daysDeclined.Add(14,"czternastego");
			daysDeclined.Add(15,"piętnastego");
			daysDeclined.Add(16,"szesnastego");
			daysDeclined.Add(17,"siedemnastego");
			daysDeclined.Add(18,"osiemnastego");
			daysDeclined.Add(19,"dziewiętnastego");

			digits.Add(0,"zero");
			digits.Add(1,"jeden");
			digits.Add(2,"dwa");
			digits.Add(3,"trzy");
			digits.Add(4,"cztery");
			digits.Add(5,"pięć");
			digits.Add(6,"sześć");
			digits.Add(7,"siedem");
			digits.Add(8,"osiem");
			digits.Add(9,"dziewięć");

			digitsDecimal.Add(1,"jedna");
			digitsDecimal.Add(2,"dwie");

			thousandsDeclined.Add(1000, "tysięcznego");
			thousandsDeclined.Add(2000, "dwutysięcznego");
			thousandsDeclined.Add(3000, "trzytysięcznego");
			thousandsDeclined.Add(4000, "czterotysięcznego");

			hundredsDeclined.Add(100, "setnego");
			hundredsDeclined.Add(200, "dwusetnego");
			hundredsDeclined.Add(300, "trzysetnego");
			hundredsDeclined.Add(400, "czterechsetnego");
			hundredsDeclined.Add(500, "pięćsetnego");
			hundredsDeclined.Add(600, "sześćsetnego");
			hundredsDeclined.Add(700, "siedemsetnego");
			hundredsDeclined.Add(800, "osiemsetnego");
			hundredsDeclined.Add(900, "dziewięćsetnego");
		
			// Integer scales are stored from largest to smallest so that grades[i] matches
			// numberGroups[i], whose group 0 holds the multiple of 10^12.
			grades[0] = new string[]{ "bilion", 	"biliony", 	"bilionów" };
			grades[1] = new string[]{ "miliard", 	"miliardy", 	"miliardów" };
			grades[2] = new string[]{ "milion", 	"miliony", 	"milionów" };
			grades[3] = new string[]{ "tysiąc", 	"tysiące", 	"tysięcy" };
			// Rows 4–6 serve the decimal group: rows 4 and 5 with tenths and hundredths, row 6
			// with thousandths.
			grades[4] = new string[]{ "dziesiąta", 	"dziesiąte","dziesiątych" };
			grades[5] = new string[]{ "setna", 		"setne", 	"setnych" };
			grades[6] = new string[]{ "tysięczna", 	"tysięczne", "tysięcznych" };
		}

		/// <summary>
		/// returns string in format: Day MONTH Year
		/// for example : dnia dwudziestego trzeciego wrzesnia dwa tysiace jeden roku
		/// </summary>
		/// <param name="date">date to parse</param>
		/// <returns></returns>
		public static string dateInWords(DateTime date)
		{
			// Years from 5000 up are refused because thousandsDeclined stops at 4000 and digits is
			// asked only for a thousands digit of at most 4; the error text is returned instead of
			// an exception.
			if(date.Year>4999 || date.Year<=0)
			{
				return " Błędna data! ";
			}

			string res="Dnia ";
			// Days 1–19 other than 10 map straight onto daysDeclined, e.g. 15 gives "piętnastego".
			if(date.Day>=1 && date.Day < 20 && date.Day % 10 != 0)
			{
				res += daysDeclined[date.Day];
			}
			else if(date.Day%10==0)
			{
				// Only 10, 20 and 30 reach here; the tens digit picks the ordinal, e.g. 20 gives
				// "dwudziestego".
				res += tensDeclined[date.Day / 10];
			}
			else
			{
				// Days 21–29 and 31 are written as two ordinals, e.g. 23 gives "dwudziestego
				// trzeciego".
				res += tensDeclined[date.Day / 10].ToString() + " " + daysDeclined[date.Day % 10].ToString();
			}
			res+=" "+monthsDeclined[date.Month];
			// Whole thousands 1000–4000 are a single ordinal word, e.g. 2000 gives "dwutysięcznego
			// roku".
			if(date.Year >= 1000 && date.Year % 1000 == 0)
			{
				//pełny rok, 1000, 3000, 2000
				res = res +" "+thousandsDeclined[date.Year]+" roku";
				return res;
			}
			// The third test holds only when the hundreds digit is non-zero (for 1900, 19 > 1 *
			// 10), so this covers round hundreds after 1000: thousands as a cardinal, hundreds as
			// an ordinal, e.g. 1900 gives "tysiąc dziewięćsetnego roku".
			if((date.Year > 1000) && (date.Year % 100 == 0) && ((date.Year / 100) > (date.Year / 1000) * 10))
			{
				if(date.Year > 1000 && date.Year < 2000)
				{
					res = res +" "+thousands[1]+ " " + hundredsDeclined[date.Year % 1000]+" roku";
					return res;
				}
				// Multipliers 2–4 all take thousands[2], e.g. 2300 gives "dwa tysiące trzysetnego
				// roku".
				res = res +" "+digits[date.Year / 1000]+" "+thousands[2]+ " " + hundredsDeclined[date.Year % 1000]+" roku";
				return res;
			}
			// Round hundreds below 1000 are one ordinal word, e.g. 500 gives "pięćsetnego roku".
			if(date.Year < 1000 && date.Year % 100 == 0)
			{
				res = res +" "+hundredsDeclined[date.Year]+" roku";
				return res;
			}
			// From here on the thousands and hundreds stay cardinal and only the last two digits
			// become ordinals.
			if(date.Year >= 1000 && date.Year < 2000)
			{
				res += " "+thousands[1];
			}
			if(date.Year >= 2000)
			{
				res = res +" "+digits[date.Year/1000]+ " "+thousands[2];
			}
			// A remainder of exactly 100 never reaches here, since every year ending in 100
			// returned above as a round hundred.
			if(date.Year % 1000 > 100)
			{
				res += " "+hundreds[(date.Year % 1000 / 100) * 100];
			}

			// Worked example: 2023 gives rem1000 23, x1 2 and x0 3, so the result ends "dwa
			// tysiące dwudziestego trzeciego roku".
			int rem1000 = date.Year % 1000;
			int rem100 = rem1000 % 100;
			int x1 = rem100 / 10;
			int x0 = rem100 % 10;

			// Teens 11–19 have their own ordinal at key 10 + x0 in daysDeclined, so the tens are
			// not written separately.
			if(x1 == 1 && x0 > 0)
			{
				res = res + " " + daysDeclined[10 + x0] + " roku";
				return res;
			}
			// A year ending in 10 gets tensDeclined[1] "dziesiątego", which is why teens must
			// return above.
			if(x1 > 0)
			{
				res += " "+tensDeclined[x1];
			}
			if(x0 > 0)
			{
				res += " "+daysDeclined[x0];
			}
			res +=" roku";
			return res;
		}

		/// <summary>
		/// Splits a 0–999 value into its hundreds, tens and units digits in array[0..2] by dividing
		/// by 100, 10 and then 1, e.g. 472 gives {4, 7, 2}. A value over 999 leaves a number above
		/// 9 in array[0].
		/// </summary>
		private static void processNumber(int[] array, int number)
		{
			int arraLen = array.Length;//przedział tysięczny bilion, miliard, milion, tysiąc. jednostki 
			long divider = 100;
			for(int i = 0; i < arraLen;i ++)
			{
				array[i] = number / (int)divider;
				number %= (int) divider;				
				divider /= 10;
			}//i		//praca
		}

		/// <summary>
		/// Deletes a unit word whenever some form of the same unit appears later, removing each
		/// earlier one in turn, e.g. "dwa złote tysiące złotych" becomes "dwa  tysiące złotych".
		/// Each pass of the loop removes at most one word and then searches again.
		/// </summary>
		private static string removeBeforeLast(string numberWords, int toRemIndex)
		{
			//wyluskujemy interesujące nas części nazwy miary (df)
			int df1Ind, df2Ind, df3Ind, r1, r2, r3;

			// Row toRemIndex is chosen by numberInWords2: 0 area, 1 capacity, 2 currency, 3
			// percent; columns are singular, form after two to four, plural genitive. The singular
			// forms in rows 0–2 carry a trailing space, so removing one also removes the space
			// written after it. Only the first entry of row 3 is text that numberInWords2 writes.
			string[][] df =
				{
					new string[]{"metr kwadratowy ", "metry kwadratowe", "metrów kwadratowych"},
					new string[]{"metr szescienny ", "metry szescienne", "metrów szesciennych"},
					new string[]{"złoty ", "złote", "złotych"},
					new string[]{"procent", "ertyrety", "ertyryer"}};

			df1Ind = numberWords.IndexOf(df[toRemIndex][0]);
			df2Ind = numberWords.IndexOf(df[toRemIndex][1]);
			df3Ind = numberWords.IndexOf(df[toRemIndex][2]);

			r1 = numberWords.IndexOf(df[toRemIndex][0]);
			r2 = numberWords.IndexOf(df[toRemIndex][1]);
			r3 = numberWords.IndexOf(df[toRemIndex][2]);

			do
			{
				bool removed = false;
				// Every test is > 0, so an occurrence at index 0 is never removed.
				if(df1Ind > 0)
				{
					// The singular form is removed when any form of the unit is found after its
					// start.
					r1 = numberWords.IndexOf(df[toRemIndex][0], df1Ind + 1);
					if(r1 > 0)
					{
						numberWords = numberWords.Remove(df1Ind,df[toRemIndex][0].Length);
						removed = true;
					}
					else
					{
						r2 = numberWords.IndexOf(df[toRemIndex][1], df1Ind + 1);
						if(r2 > 0)
						{
							numberWords = numberWords.Remove(df1Ind,df[toRemIndex][0].Length);
							removed = true;
						}
						else
						{
							r3 = numberWords.IndexOf(df[toRemIndex][2], df1Ind + 1);								
							if(r3 > 0)
							{
								numberWords = numberWords.Remove(df1Ind,df[toRemIndex][0].Length);		
								removed = true;
							}
						}
					}					
				}//else
				// The other forms are tried only if nothing was removed in this pass, which keeps
				// removals to one per pass.
				if(!removed && df2Ind > 0)
				{
					r2 = numberWords.IndexOf(df[toRemIndex][1], df2Ind + 1);
					if(r2 > 0)
					{
						numberWords = numberWords.Remove(df2Ind,df[toRemIndex][1].Length);				
						removed = true;
					}
					else
					{
						r1 = numberWords.IndexOf(df[toRemIndex][0], df2Ind+1);				
						if(r1 > 0)
						{
							numberWords = numberWords.Remove(df2Ind, df[toRemIndex][1].Length);
							removed = true;
						}
						else
						{
							r3 = numberWords.IndexOf(df[toRemIndex][2], df2Ind+1);				
							if(r3 > 0)
							{
								numberWords = numberWords.Remove(df2Ind, df[toRemIndex][1].Length);
								removed = true;
							}						
						}
					}
				}//else
				if(!removed && df3Ind > 0)
				{
					r3 = numberWords.IndexOf(df[toRemIndex][2], df3Ind + 1);
					if(r3 > 0)
					{
						numberWords = numberWords.Remove(df3Ind, df[toRemIndex][2].Length);
					}
					else
					{
						r1 = numberWords.IndexOf(df[toRemIndex][0], df3Ind+1);				
						if(r1 > 0)
						{
							numberWords = numberWords.Remove(df3Ind, df[toRemIndex][2].Length);
						}
						else
						{
							r2 = numberWords.IndexOf(df[toRemIndex][1], df3Ind+1);				
							if(r2 > 0)
							{
								numberWords = numberWords.Remove(df3Ind, df[toRemIndex][2].Length);
							}						
						}
					}
				}//else

				// Positions are recomputed after each pass because Remove shifts the text that
				// follows.
				df1Ind = numberWords.IndexOf(df[toRemIndex][0]);
				df2Ind = numberWords.IndexOf(df[toRemIndex][1]);
				df3Ind = numberWords.IndexOf(df[toRemIndex][2]);

				// Stops once a single plural-genitive form, or a single singular form, is the only
				// unit word left, e.g. "dwa tysiące złotych".
				if((df1Ind == -1 && df2Ind == -1 && df3Ind > 0 && numberWords.IndexOf(df[toRemIndex][2], df3Ind+1) == -1) || (df2Ind == -1 && df3Ind == -1 && df1Ind > 0 && numberWords.IndexOf(df[toRemIndex][0], df1Ind+1) == -1))
				{
					break;
				}
			}
			while(df1Ind != -1 || df3Ind != -1 || df2Ind > 0 && numberWords.IndexOf(df[toRemIndex][1], df2Ind + 1) != -1);
			return numberWords;
		}

		/// <summary>
		/// Trims and lowercases the text, then looks for a marker in the order m2, m3, zł,
		/// backslash, percent sign, slash; the first one found after position 0 decides how the
		/// part before it is spoken. A marker at position 0 counts as absent. Empty input returns
		/// null, and text that cannot be parsed shows a message box and also returns null.
		/// </summary>
		public static string parse(string stringToParse, int tryb)
		{		
			/*
				tryb
				0 - write all in words everything - default
				1 - fractions written as: trzy czwarte instead of trzy przez cztery
			*/
			int mCir = -1;
			int mKw = -1;
			int zlInd = -1;
			int ukInd = -1;
			int lewyUkInd = -1;
			int procInd = -1;

			stringToParse = stringToParse.Trim();
			stringToParse = stringToParse.ToLower();

			if(stringToParse != "")
			{
				// IndexOf gives -1 for an absent marker, so the > 0 tests below skip it.
				mKw = stringToParse.IndexOf("m2");
				mCir = stringToParse.IndexOf("m3");
				zlInd = stringToParse.IndexOf("zł");
				lewyUkInd = stringToParse.IndexOf("/");
				ukInd = stringToParse.IndexOf(@"\");
				procInd = stringToParse.IndexOf("%");

				try
				{
				    decimal number;

					if(mKw > 0)
					{
						// decimal.Parse with NumberStyles.Float throws FormatException or
						// OverflowException on bad text, which the catch turns into a message;
						// Float also allows the space before the marker, as in "12 m2". The flags
						// passed on select area wording.
						number = decimal.Parse(stringToParse.Substring(0,mKw),System.Globalization.NumberStyles.Float); 
						return  numberInWords2(double.Parse(stringToParse.Substring(0,mKw)), true, false, false,false,false,false);
                        
					}
					else if(mCir > 0)
					{
						number = decimal.Parse(stringToParse.Substring(0,mCir),System.Globalization.NumberStyles.Float); 
						// Capacity text such as "5 m3" takes the same path with the capacity flag
						// set.
						return  numberInWords2(double.Parse(stringToParse.Substring(0,mCir)), false, true, false,false,false,false);
						
					}
					else if(zlInd>0)
					{
						number = decimal.Parse(stringToParse.Substring(0,zlInd),System.Globalization.NumberStyles.Float); 
						// The currency flag is set but centDisplay is not, so a whole amount gets
						// no "i zero groszy".
						return  numberInWords2(double.Parse(stringToParse.Substring(0,zlInd)), false, false, false, true,false,false);
						
					}
					else if(ukInd>0)
					{
						number = decimal.Parse(stringToParse.Substring(0,ukInd),System.Globalization.NumberStyles.Float); 
						return numberInWords2(double.Parse(stringToParse.Substring(0,ukInd)), false, false, false,true,false,false);
						   						
					}
					else if(procInd>0)
					{
						number = decimal.Parse(stringToParse.Substring(0,procInd),System.Globalization.NumberStyles.Float); 
						// The last flag selects percent wording, e.g. "5%" gives "pięć procent".
						return numberInWords2(double.Parse(stringToParse.Substring(0,procInd)), false, false, false,false,false, true);
						   						
					}
					else if(lewyUkInd>0)
					{
					    string firstPart;
					    string rest;
					    decimal number2;
						// With tryb 1 the whole text goes to ulamekToString, e.g. "3/4" gives
						// "trzy czwarte"; that method parses with long.Parse, so a decimal
						// numerator throws FormatException, which is caught below.
						if(tryb == 1)
							return  ulamekToString(stringToParse);

					    firstPart = stringToParse.Substring(0,lewyUkInd);
						rest = stringToParse.Substring(lewyUkInd+1,stringToParse.Length-lewyUkInd-1);
						number = decimal.Parse(firstPart,System.Globalization.NumberStyles.Float); 
						number2 = decimal.Parse(rest,System.Globalization.NumberStyles.Float); 
						// Otherwise each side is spoken as a plain number and the two are joined
						// with "przez", e.g. "3/4" gives "trzy przez cztery".
						return  numberInWords2(decimal.ToDouble(number),false,false,false,false,false,false)+" przez "+numberInWords2(decimal.ToDouble(number2), false, false, false, false,false, false);
						   						
					}
					else
					{
						number = decimal.Parse(stringToParse, System.Globalization.NumberStyles.Float); 
						return numberInWords2(double.Parse(stringToParse), false, false, false, false, false, false);
					}
				}
				catch(Exception ex)
				{
					// Format and overflow errors are reported to the user and the method falls
					// through to the final return null; any other exception is rethrown, and the
					// bare throw keeps its stack trace.
					if(ex is FormatException)
						MessageBox.Show("Podano liczbę w nieprawidłowej postaci!");
					if(ex is OverflowException)
						MessageBox.Show("Podano liczbę za dużą lub za małą!");
					if(!(ex is FormatException) && !(ex is OverflowException))
						throw;
				}
			}
			else
			{
			return null;
			}
            return null;
		}

		/// <summary>
		/// converts fraction given as text, for example 3/4,
		/// to words: trzy czwarte
		/// </summary>
		/// <param name="input">fraction that we convert</param>
		/// <returns></returns>
		public static string ulamekToString(string input)
		{
		    long wh;
		    long fr;
			int lewyUk = - 1;
			string words = "";
			// The last slash is used, so with no slash, or a slash at position 0, the method
			// returns an empty string, and any text left of the last slash must parse as a long.
			lewyUk = input.LastIndexOf('/');
			// index carries the numerator's grammatical number into every ordinal table: 0 for
			// exactly one, 1 for endings two to four, 2 otherwise.
			int index = 0;
			if(lewyUk > 0)
			{
				 // divider starts at 10^12 so the loop below takes groups of 10^12, 10^9, 10^6 and
				 // 10^3 in turn, matching rows 4 down to 1 of lgzX1000.
				 long divider = 1000000000000;
				 wh = long.Parse(input.Substring(0,lewyUk));
				 fr = long.Parse(input.Substring(lewyUk+1,input.Length-lewyUk-1));

				// Keeping the numerator below 10^15 lets wh / divider fit a single three-digit
				// group before the int cast.
				if(wh > 999999999999999)
				{
					MessageBox.Show("Liczba z poza zakresu przekształceń");
					return "";
				}
				// A numerator of exactly one takes the feminine "jedna" and column 0, e.g. 1/4
				// gives "jedna czwarta".
				if(wh == 1)
				{
					index = 0;
					words += "jedna ";
				}
				else
				{
					for(int i = 4; i > 0; i --)
					{
						if((wh / divider) > 0)
						{
							words += max1kToStr((int)(wh / divider),lgzX1000[i]);
							// Any scale group sets the index to 2, so a numerator made only of
							// whole thousands takes the plural genitive.
							index = 2;
							wh %=  divider;
						}
						divider /= 1000;
					}

					if(wh / 100 > 0)
					{
						// The hundreds are written and the index stays 2 unless the units below
						// change it.
						words += lgz100[wh / 100]+" ";
						index = 2;
						wh = wh % 100;
					}

					// Values under 22 are read whole from lgz21; 2–4 set index 1, e.g. 3/4 gives
					// "trzy" + lpz21[4][1] "czwarte", while 0–1 and 5–21 set index 2. A zero
					// remainder adds an empty word.
					if(wh < 22)
					{
						words += lgz21[wh]+" ";
						if(wh < 5 && wh > 1)
							index = 1;
						else
							index = 2;
					}
					else
					{
						// From 22 up the tens word comes first and only the units digit decides
						// the index, e.g. 23 gives "dwadzieścia trzy" with index 1.
						if(wh / 10  > 0)
						{
							words += lgz10[wh / 10]+" ";
							wh = wh % 100;
						}

						wh %= 10;
						if(wh < 2)
							index = 2;
						else if(wh < 5)
							index = 1;
						else
							index = 2;
						words += lgz21[wh]+" ";
					}
				}//else

				//tu dzialamy na mianowniku

				if(fr == 0)
				{
					// A zero denominator appends the word from row 0 of lpz21 in the numerator's
					// column and stops.
					words +=lpz21[0][index];
					return words;
				}

				divider = 1000000000000;
				for(int i = 4; i > 0; i --)
				{
                    string tmpstr;
					// Each scale group of the denominator is read like the numerator's; only a
					// group with nothing below it becomes a compound ordinal.
					if( fr / divider > 0)
					{
						//jezeli w mianowniku nie ma ulamka dziesietnego max1kMToStr
						if(fr % divider ==0)
						{
						    // E.g. 3/2000: the group 2 has nothing below it, so max1kMToStr(2,
						    // lpzX1000k[1], 1) gives "dwutysięczne" and the result is "trzy
						    // dwutysięczne".
						    tmpstr = max1kMToStr((int)(fr / divider), lpzX1000k[i], index);
						}
						else
						{
						    // A group with a non-zero remainder stays a cardinal, and the ordinal
						    // ending goes on the last non-zero part.
						    tmpstr = max1kToStr((int)(fr / divider), lgzX1000[i]);
						}
						words +=tmpstr;
						fr %= divider;
					}
					divider /= 1000;
				}//for

                if (fr / 100 > 0)
                {
                    // With tens or units left the hundreds stay cardinal; a round hundred takes
                    // the ordinal, e.g. 3/200 gives "trzy dwusetne".
                    if(fr % 100 > 0)
					{
						words += lgz100[fr / 100]+" ";
					}
					else
					{
						words += lpz100[fr / 100][index]+" ";
					}
					fr %= 100;
				}

				// Remainders under 22 take a single ordinal; a zero remainder adds nothing because
				// the ordinal ending has already been written.
				if(fr < 22)
				{
					if(fr > 0)
					words += lpz21[fr][index];
				}
				else
				{
					// From 22 up both the tens and the units are ordinals, e.g. 1/25 gives "jedna
					// dwudziesta piąta".
					string  wz =  lpz10[fr / 10][index];
					if(fr / 10  > 0)
					{
						words +=wz+" ";
					}
					fr %= 10;
					if(fr > 0)
					{
						words += lpz21[fr % 10][index];
					}
				}
			}
			return words;
		}
		/// <summary>
		/// changing 1000  to 1 tysiac, or 12000 to dwanaście tysięcy
		/// </summary>
		/// <param name="L"></param>
		/// <param name="p"></param>
		/// <returns></returns>
		private static string max1kToStr(int L, string[] p)
		{
			// Writes one three-digit group followed by its scale word from p: p[0] after a lone
			// one, p[1] after endings two to four, p[2] otherwise. L %= 1000 keeps only the lowest
			// group. E.g. 12 with lgzX1000[1] gives "dwanaście tysięcy", 23 gives "dwadzieścia
			// trzy tysiące".
			string words = "";
			L %= 1000;

			int x;
			if(L / 100 > 0)
			{
				words += lgz100[L / 100]+" ";
				x = 2;
				L = L % 100;
			}

			if(L < 22)
			{
				// A lone one drops the number word, giving "tysiąc" and not "jeden tysiąc"; after
				// hundreds the one is spoken and takes p[2], as in "sto jeden tysięcy".
				if(L == 1 && words.Length == 0)
					words = p[0]+" ";
				else
				{
					words +=lgp21[L]+" ";//dwa tysiące
					if(L > 1 && L < 5)
						words = words + p[1]+" ";
					else
						words = words + p[2]+" ";
				}
			}
			else
			{
				if(L / 10 > 0)
				{
					words += lgz10[L / 10]+" ";
					L %= 10;
				}

				L %= 10;

				// From 22 up only the units digit decides the scale form, so 22 takes p[1] while
				// 21 and 25 take p[2].
				if (L < 2)
					x = 2;
				else if (L < 5)
					x = 1;
				else
					x = 2;
				words = words + lgp21[L]+" "+p[x]+" ";
			}

			return words;
		}

		/// <summary>
		/// kladzie 2000000 tysięczna na milionowa i w tym rzedzie
		/// </summary>
		/// <param name="L"></param>
		/// <param name="p"></param>
		/// <param name="ft"></param>
		/// <returns></returns>
		private static string max1kMToStr(int L, string[] p, int ft)
		{
			// Writes a round group as a compound ordinal by gluing stems to the ending p[ft],
			// where p is a row of lpzX1000k and ft the numerator index from ulamekToString. Stems
			// from lpz100p, lpz10p and lpz21_1kp are used only for the part that ends the group;
			// earlier hundreds or tens stay cardinal words.
			string  message = "";
			L %= 1000;

			if(L / 100 > 0)
			{
				// A round hundred takes a stem with no space, and the ending is added below after
				// an empty units stem, e.g. 200 gives "dwustu" and then "dwustutysięczna".
				if(L % 100 == 0)
					message +=lpz100p[L / 100];
				else
					message += lgz100[L / 100]+" ";
	
				L = L % 100;
			}

			if(L < 22)
			{
				// A one after hundreds uses the stem "jedno"; a lone one is just the ending, e.g.
				// 1000 gives "tysięczna".
				if(L == 1 && message.Length > 0)
					message +=lpz21_1kp[L]+p[ft];
				else if(L == 1)
					message = p[ft]+" "; 
				else
					message += lpz21_1kp[L]+p[ft]+" ";
			}
			else
			{
				if(L / 10 > 0)
				{
					// A round tens value takes the tens stem and the ending and leaves L at zero,
					// e.g. 30 gives "trzydziestotysięczne".
					if(L % 10 == 0)
						message +=lpz10p[L / 10]+p[ft];
					else
						message +=lgz10[L / 10]+" ";

					L %= 10;
				}

				if(L > 0)
					message +=lpz21_1kp[L]+p[ft]+" ";
			}
			return message;
		}


		/// <summary>
		/// Converts NUMBERS to words
		/// </summary>
		/// <param name="number">Number to parse</param>
		/// <param name="area">true or false</param>
		/// <param name="capacity">true or false</param>
		/// <param name="fraction">true or false</param>
		/// <param name="currency">true or false</param>
		/// <param name="centDisplay">true or false</param>
		/// <returns></returns>
		public static string numberInWords2(double number,bool area, bool capacity, bool fraction, bool currency, bool centDisplay, bool procenty)
		{
			// The grouping below works on the decimal so that division and remainder are exact;
			// new decimal(double) keeps at most 15 significant digits.
			decimal decNumber = new decimal(number);
			// Zero with a unit flag returns a fixed phrase, and zero with no flag at all returns
			// "zero"; further down, negative numbers and values above 10^15 return null.
			if(number==0 && !currency && !area && !capacity && !fraction && !procenty)
			{
				return "zero";
			}
			if(number==0 && area)
			{
				return "zero metrów kwadratowych";
			}
			if(number==0 && capacity)
			{
				return "zero metrów szesciennych";
			}
			if(number==0 && currency && centDisplay)
			{
				return "zero złotych i zero groszy";
			}
			if(number==0 && currency && !centDisplay)
			{
				return "zero złotych";
			}
			if(number==0 && procenty)
			{
				return "zero procent";
			}
			if(number < 0)
			{
				return null;
			}
			if(number > 1000000000000000)
			{
				return null;
			}
			string writtenValue = "";

			// Six groups of hundreds, tens and units digits: groups 0–3 hold the multiples of
			// 10^12, 10^9, 10^6 and 10^3, group 4 the units 0–999, group 5 the first three decimal
			// places.
			int[][] numberGroups = new int[][]
			{
				new int[]{0, 0, 0},
				new int[]{0, 0, 0},
				new int[]{0, 0, 0},
				new int[]{0, 0, 0},
				new int[]{0, 0, 0},
				new int[]{0, 0, 0}
			};

			// The divider runs 10^12, 10^9, 10^6, 1000, 1 and finally 0.001, so for group 5 the
			// fractional remainder divided by 0.001 gives thousandths; e.g. 1234.5 gives group 3
			// {0,0,1}, group 4 {2,3,4}, group 5 {5,0,0}. Places past the third are cut off by the
			// int cast.
			decimal divider = 1000000000000;
			int groupIndex = 0;

			while (groupIndex < 6)
			{
				if((int)(decNumber / divider) > 0)
				{
					processNumber(numberGroups[groupIndex], (int)(decNumber / divider));
					// Only the remainder is passed on to the smaller groups.
					decNumber = decimal.Remainder(decNumber,divider);
				}				
				groupIndex++;
				if(groupIndex >= 6)
				{
					break;
				}
				divider /= 1000;
			}
			bool hasDecimalPart = false;
			bool isZero = true;
			bool isOne = true;
			int numberLength = numberGroups.Length;

			// A group clears both flags when it is non-zero among groups 0–3 or worth more than
			// one, so isOne can survive only when the integer part is 1 and the decimal group is 0
			// or 0.001.
			for(int i = 0; i < numberLength; i ++)
			{
			    if(((numberGroups[i][0] > 0 || numberGroups[i][1] > 0 || numberGroups[i][2] > 0) && i < numberLength - 2) || (numberGroups[i][0] > 0 || numberGroups[i][1] > 0 || numberGroups[i][2] > 1))	
				{
					isOne = false;
					isZero = false;
				}	
			}
			// isZero ends true only when nothing was cleared and the units digit is 0, meaning the
			// integer part is 0 and the decimal group is at most 0.001.
			if(numberGroups[numberLength - 2][2] == 0)
			{
				if(isOne)
				{
					isOne = false;
					isZero = true;
				}
			}//if
			else
			{
				isZero = false;
			}

			// Such a currency amount starts with "zero złotych" before any grosze.
			if(isZero && currency)
			{		
				writtenValue += "zero złotych ";					
			}


			// hasDecimalPart drives both the " i " joiner in group 5 and the final "i zero
			// groszy".
			if(numberGroups[5][0] > 0 || numberGroups[5][1] > 0 || numberGroups[5][2] > 0)
			{
				hasDecimalPart = true;
			}

			for (int i = 0; i < 6; i ++)
			{
				int[] numberParts = new int[3];
				numberParts[0] = numberGroups[i][0];
				numberParts[1] = numberGroups[i][1];
				numberParts[2] = numberGroups[i][2];
						
				// Group 5 digits are tenths, hundredths and thousandths; each branch below covers
				// one pattern of zero and non-zero digits and spells the decimals as a count of
				// the smallest place used.
				if(i == 5)
				{//десятичная часть
				   if(hasDecimalPart == true)
				   {
						// The cast truncates, so 0.25 starts with "zero i " and 3.25 gets " i "
						// after the integer words.
						if((int)number == 0)
						{

							writtenValue += "zero i ";
						}
						else
						{
							writtenValue += " i ";
						}
						// Only thousandths: e.g. 0.003 gives "trzy tysięczne", 0.001 gives "jedna
						// tysięczna".
						if(numberParts[0] == 0 && numberParts[1] == 0)
						{
							switch(numberParts[2])
							{
								case 1:
									writtenValue = writtenValue + digitsDecimal[numberParts[2]]+ " "+grades[6][0];
									break;
								case 2:
									writtenValue = writtenValue + digitsDecimal[numberParts[2]]+ " "+grades[6][1];
									break;
							
							
							}
							if(numberParts[2] == 3 || numberParts[2] == 4)
							{
								writtenValue = writtenValue + digits[numberParts[2]]+ " "+grades[6][1];
							}
							else if(numberParts[2] > 4 && numberParts[2] <= 9)
							{
								writtenValue = writtenValue + digits[numberParts[2]]+ " "+grades[6][2];
							}
						}
						// Tenths and thousandths set: the three digits are read as thousandths,
						// e.g. 0.123 gives "sto dwadzieścia trzy tysięczne".
						if(numberParts[0] >= 1 && numberParts[0] <= 9 && numberParts[2] >= 1 && numberParts[2] <= 9)
						{
							writtenValue = writtenValue+" "+hundreds[(numberParts[0] * 100)];
							if(numberParts[2] >= 1 && numberParts[2] <= 9 && numberParts[1] > 1)
							{
								if(numberParts[2] == 2)
								{
									writtenValue = writtenValue+" "+tens[numberParts[1]]+" "+digitsDecimal[numberParts[2]]+" "+grades[6][1];
								}
								else
								{
									writtenValue = writtenValue+" "+tens[numberParts[1]]+" "+digits[numberParts[2]];
									if( numberParts[2] == 3 ||  numberParts[2] == 4)
									{
										writtenValue = writtenValue+" "+grades[6][1];
									}
									else{
										writtenValue = writtenValue+" "+grades[6][2];
									}
								}
							}
							else if(numberParts[2] >= 1 && numberParts[2] <= 9 && numberParts[1] == 0)
							{
								if(numberParts[2] == 2)
								{
									writtenValue = writtenValue+" "+digitsDecimal[numberParts[2]];
									writtenValue = writtenValue + " "+grades[6][1];
								}
								else
								{
									writtenValue = writtenValue+" "+digits[numberParts[2]];
									if( numberParts[2] == 3 ||  numberParts[2] == 4)
									{
										writtenValue = writtenValue + " "+grades[6][1];
									}
									else{
										writtenValue = writtenValue + " "+grades[6][2];
									}
								}
							}
							else if(numberParts[2] >= 1 && numberParts[2] <= 9 && numberParts[1] == 1)
							{
								// Teens use the teen key of tens, e.g. 0.115 gives "sto piętnaście
								// tysięcznych".
								writtenValue = writtenValue+" "+tens[numberParts[1] * 10+ numberParts[2]];
								writtenValue = writtenValue + " "+grades[6][2];
							}
						}
						// No tenths but hundredths and thousandths: read as thousandths without
						// the hundreds, e.g. 0.025 gives "dwadzieścia pięć tysięcznych".
						if(numberParts[0] == 0 && numberParts[2] >= 1 && numberParts[2] <= 9 && numberParts[1] >= 1 && numberParts[2] <= 9)
						{
							if(numberParts[2] >= 1 && numberParts[2] <= 9 && numberParts[1] > 1)
							{
								if(numberParts[2] == 2)
								{
									writtenValue = writtenValue+" "+tens[numberParts[1]]+" "+digitsDecimal[numberParts[2]];
									writtenValue = writtenValue + " "+grades[6][1];
								}
								else
								{
									writtenValue = writtenValue+" "+tens[numberParts[1]]+" "+digits[numberParts[2]];
									if(numberParts[2] == 3 ||  numberParts[2] == 4)
									{
										writtenValue = writtenValue + " "+grades[6][1];
									}
									else
									{
										writtenValue = writtenValue + " "+grades[6][2];
									}
								
								}
							}
							else if(numberParts[2] >= 1 && numberParts[2] <= 9 && numberParts[1] == 1)
							{
								writtenValue = writtenValue+" "+tens[numberParts[1] * 10+ numberParts[2]];
								writtenValue =writtenValue + " "+grades[6][2];
							}
						}
						
						// Only hundredths: a count of hundredths or of grosze, e.g. 0.05 gives
						// "pięć setnych" or "pięć groszy"; a single grosz is "jeden grosz".
						if(numberParts[2] == 0 && numberParts[0] == 0)
						{	
							switch(numberParts[1])
							{
								case 1:
									if(currency)
									{
										writtenValue = writtenValue + digits[numberParts[1]]+" grosz";
									}
									else
									{
										writtenValue = writtenValue + digitsDecimal[numberParts[1]]+" "+grades[5][0];
									}
									break;
								case 2:
									if(currency)
									{
										writtenValue = writtenValue + digits[numberParts[1]]+" grosze";
									}
									else
									{
										writtenValue = writtenValue + digitsDecimal[numberParts[1]]+" "+grades[5][1];
									}
									break;		
							}
							if(numberParts[1] == 3 || numberParts[1] == 4)
							{
								if(currency)
								{
									writtenValue = writtenValue + digits[numberParts[1]]+" grosze";
								}
								else
								{
									writtenValue = writtenValue + digits[numberParts[1]]+" "+grades[5][1];
								}
							}
							else if(numberParts[1] > 4 && numberParts[1] <= 9)
							{
								if(currency)
								{
									writtenValue = writtenValue + digits[numberParts[1]]+" groszy";
								}
								else
								{
									writtenValue = writtenValue + digits[numberParts[1]]+" "+grades[5][2];
								}
							}
						}

						// Tenths and hundredths without thousandths: read as hundredths, e.g. 0.25
						// gives "dwadzieścia pięć setnych" or "dwadzieścia pięć groszy"; 0.15
						// takes the teen "piętnaście".
						if(numberParts[0] >= 1 && numberParts[0] <= 9 && numberParts[1] >= 1 && numberParts[1] <= 9 && numberParts[2] == 0)
						{	
							if(numberParts[0] == 1 && numberParts[1] >= 1 && numberParts[1] <= 9)
							{
								writtenValue = writtenValue+" "+tens[numberParts[0] * 10+ numberParts[1]];
								if(currency)
								{
									writtenValue += " groszy";
								}
								else
								{
									writtenValue = writtenValue + " "+grades[5][2];
								}
							}
							else if(numberParts[0] > 1 && numberParts[1] >= 1 && numberParts[1] <= 9)
							{
								// In currency text two stays masculine ("dwa grosze"), otherwise
								// it is feminine ("dwie setne").
								if(numberParts[1] == 2 && !currency)
								{
									writtenValue = writtenValue+" "+tens[numberParts[0]]+" "+digitsDecimal[numberParts[1]];
								}
								else
								{
									writtenValue = writtenValue+" "+tens[numberParts[0]]+" "+digits[numberParts[1]];
								}
								if(currency)
								{
									if(numberParts[1] == 1 || numberParts[1] >= 5)
									{
										writtenValue += " groszy";
									}
									else
									{
										writtenValue += " grosze";
									}
								}
								else
								{
									if(numberParts[1] == 1 || numberParts[1] >= 5)
									{
										writtenValue = writtenValue + " "+grades[5][2];
									}
									else
									{
										writtenValue = writtenValue + " "+grades[5][1];
									}
								}
							}
						}

						// Only tenths: currency text turns them into tens of grosze, e.g. 0.5
						// gives "pięćdziesiąt groszy"; otherwise they are tenths, e.g. "pięć
						// dziesiątych".
						if(numberParts[2] == 0 && numberParts[1] == 0)
						{
							switch(numberParts[0])
							{
								case 1:
									if(currency)
									{
										writtenValue = writtenValue + tens[numberParts[0]]+" groszy";
									}
									else
									{
										writtenValue = writtenValue + digitsDecimal[numberParts[0]]+ " "+grades[4][0];
									}
									break;
								case 2:
									if(currency)
									{
										writtenValue = writtenValue + tens[numberParts[0]]+" groszy";
									}
									else
									{
										writtenValue = writtenValue + digitsDecimal[numberParts[0]]+ " "+grades[4][1];
									}
									break;
							}
							if(numberParts[0] == 3 || numberParts[0] == 4)
							{
								if(currency)
								{
									writtenValue = writtenValue + tens[numberParts[0]]+" groszy";
								}
								else
								{
									writtenValue = writtenValue + digits[numberParts[0]]+ " "+grades[4][1];
								}
							}
							else if(numberParts[0] > 4 && numberParts[0] <= 9)
							{
								if(currency)
								{
									writtenValue = writtenValue + tens[numberParts[0]]+" groszy";
								}
								else
								{
									writtenValue = writtenValue + digits[numberParts[0]]+" "+grades[4][2];
								}
							}
						}
					}
				}
				else
				{
					
				// Integer groups: after most number words the unit word for the active flag is
				// appended in the form that word needs, and removeBeforeLast later deletes the
				// earlier ones, e.g. 22 zł builds "dwadzieścia złotych dwa złote" and ends as
				// "dwadzieścia dwa złote".
				if(numberParts[0] > 0)
				{
					writtenValue = writtenValue +" "+hundreds[numberParts[0] * 100]+" ";
					if(currency)//
					{
						writtenValue = writtenValue +"złotych ";
					}
					if(area)
					{
						writtenValue = writtenValue +"metrów kwadratowych ";
					}
					if(capacity)
					{
						writtenValue = writtenValue +"metrów szesciennych ";
					}
					if(procenty)
					{
						writtenValue = writtenValue +"procent "; 
					}
				}
				// A tens digit of one with non-zero units becomes one teen word, tens[10 + units],
				// e.g. 15 gives "piętnaście".
				if(numberParts[1] == 1 && numberParts[2] > 0 && numberParts[2] <= 9)
				{
					writtenValue = writtenValue +""+tens[10 * numberParts[1] + numberParts[2]]+" ";
					if(currency)
					{
						writtenValue = writtenValue +"złotych "; 
					}
					if(area)
					{
						writtenValue = writtenValue +"metrów kwadratowych "; 
					}
					if(capacity)
					{
						writtenValue = writtenValue +"metrów szesciennych "; 
					}
					if(procenty)
					{
						writtenValue = writtenValue +"procent "; 
					}
				}
				else
				{
					if(numberParts[1] > 0)
					{
						writtenValue = writtenValue +""+tens[numberParts[1]]+" ";
						if(currency)
						{
							writtenValue = writtenValue +"złotych ";
						}
						if(area)
						{
							writtenValue = writtenValue +"metrów kwadratowych ";
						}
						if(capacity)
						{
							writtenValue = writtenValue +"metrów szesciennych ";
						}
						if(procenty)
						{
							writtenValue = writtenValue +"procent "; 
						}
					}

				
					if(numberParts[2] > 0 && numberParts[2] < 10)
					{
						writtenValue = writtenValue +""+digits[numberParts[2]]+" ";
						// A units digit of one takes the singular unit only when isOne holds, e.g.
						// "jeden złoty"; otherwise it takes the plural genitive, as in
						// "dwadzieścia jeden złotych".
						if(numberParts[2] == 1)
						{
							if(isOne == true)
							{
								if(currency)
								{
									writtenValue = writtenValue +"złoty ";
								}
								if(area)
								{
									writtenValue = writtenValue +"metr kwadratowy ";
								}
								if(capacity)
								{
									writtenValue = writtenValue +"metr szescienny ";
								}
								if(procenty)
								{
									writtenValue = writtenValue + "procent "; 
								}
							}

						}				

						if(numberParts[2] == 1 && isOne == false)
						{
							if(currency)
							{
								writtenValue = writtenValue +"złotych ";
							}
							if(area)
							{
								writtenValue = writtenValue +"metrów kwadratowych ";
							}
							if(capacity)
							{
								writtenValue = writtenValue +"metrów szesciennych ";
							}
							if(procenty)
							{
								writtenValue = writtenValue +"procent "; 
							}
						}
						// Units two to four take the two-to-four unit form, five to nine the
						// plural genitive.
						if(numberParts[2] >= 2 && numberParts[2] <= 4)
						{
							if(currency)
							{
								writtenValue = writtenValue +"złote ";
							}
							if(area)
							{
								writtenValue = writtenValue +"metry kwadratowe "; 
							}
							if(capacity)
							{
								writtenValue = writtenValue +"metry szescienne "; 
							}
							if(procenty)
							{
								writtenValue = writtenValue +"procent "; 
							}
						}
						if(numberParts[2] >= 5 && numberParts[2] <= 9)
						{
							if(currency)
							{
								writtenValue = writtenValue +"złotych ";
							}
							if(area)
							{
								writtenValue = writtenValue +"metrów kwadratowych "; 
							}
							if(capacity)
							{
								writtenValue = writtenValue +"metrów szesciennych "; 
							}
							if(procenty)
							{
								writtenValue = writtenValue +"procent "; 
							}
						}
					}
				}
			}


				// Groups 0–3 then get their scale word: a group of exactly one the singular
				// ("milion"), units two to four outside the teens the middle form ("miliony"), and
				// teens or other endings the plural genitive ("milionów"), each followed by the
				// plural-genitive unit word.
				if(i < 4)//
				{
					if((numberParts[2] != 0) || (numberParts[1] != 0) || (numberParts[0] != 0))//
					{
						if(numberParts[2] == 1 && numberParts[1] == 0 && numberParts[0] == 0)//
						{
							writtenValue = writtenValue + grades[i][0]+" ";
							if(currency)
							{
								writtenValue = writtenValue +"złotych ";
							}
							if(area)
							{
								writtenValue = writtenValue +"metrów kwadratowych "; 
							}
							if(capacity)
							{
								writtenValue = writtenValue +"metrów szesciennych "; 
							}
							if(procenty)
							{
								writtenValue = writtenValue +"procent "; 
							}
						}
						else if(numberParts[2] >= 1 && numberParts[2] <= 9 && numberParts[1] == 1)
						{
							writtenValue = writtenValue + grades[i][2]+" ";
							if(currency)
							{
								writtenValue = writtenValue +"złotych "; 
							}
							if(area)
							{
								writtenValue = writtenValue +"metrów kwadratowych "; 
							}
							if(capacity)
							{
								writtenValue = writtenValue +"metrów szesciennych "; 
							}
							if(procenty)
							{
								writtenValue = writtenValue +"procent "; 
							}
						}
						else if(numberParts[2] >= 2 && numberParts[2] <= 4)
						{
							writtenValue = writtenValue + grades[i][1]+" ";
							if(currency)
							{
								writtenValue = writtenValue +"złotych ";
							}
							if(area)
							{
								writtenValue = writtenValue +"metrów kwadratowych "; 
							}
							if(capacity)
							{
								writtenValue = writtenValue +"metrów szesciennych "; 
							}
							if(procenty)
							{
								writtenValue = writtenValue +"procent "; 
							}
						}
						else
						{
							writtenValue = writtenValue + grades[i][2]+" ";
							if(currency)
							{
								writtenValue = writtenValue +"złotych "; 
							}
							if(area)
							{
								writtenValue = writtenValue +"metrów kwadratowych "; 
							}
							if(capacity)
							{
								writtenValue = writtenValue +"metrów szesciennych "; 
							}
							if(procenty)
							{
								writtenValue = writtenValue +"procent "; 
							}
						}
					}
				}
			
			}

			// Whole currency amounts get "i zero groszy" only when centDisplay is set.
			if(hasDecimalPart == false)
			{
				if(currency)
				{
					if(centDisplay)
					{
						writtenValue += "i zero groszy";
					}
				}

			}
			// When several flags are set the later test wins, so percent outranks currency,
			// currency outranks capacity, and capacity outranks area.
			int removeMode = 0;
			if(area)
			{
				removeMode = 0;
			}
			if(capacity)
			{
				removeMode = 1;
			}
			if(currency)
			{
				removeMode = 2;//"zł"
			}
			if(procenty)
			{
				removeMode = 3;//dla procentow
			}
			// Plain numbers carry no unit words, so nothing is stripped.
			if(currency || area || capacity || procenty)
			{
				writtenValue = removeBeforeLast(writtenValue, removeMode);
			}
			// Removals and the leading space before hundreds leave double spaces; one Replace pass
			// collapses each pair, and Trim drops spaces at both ends.
			writtenValue = writtenValue.Replace("  ", " ");
			writtenValue = writtenValue.Trim();
			
			return writtenValue;
		}
	}
}
