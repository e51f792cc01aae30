/*
 * Maps a power-of-ten exponent to the short and long English names of its thousands group, for
 * abbreviating large numbers. The table holds one row per multiple of three from 0 to 309, so row
 * k covers exponent 3k. GetExponent finds the row by integer division of the exponent by three.
 * Exponents outside 0 to ExponentMax are written to Unity's error log, but the lookup still runs.
 */
using System;
using UnityEngine;

namespace BraraNex.BigNumber
{
	public class Exponent
	{
		/// <summary>
		/// Largest exponent accepted without an error log. It equals the digits of the last table
		/// row, close to the top of a double's range (about 1.8e308).
		/// </summary>
		public const int ExponentMax = 309;

		/// <summary>
		/// One table row: digits is the exponent the row starts at, abbr is the suffix and name is
		/// the full word. The fields are readonly, so a row cannot change after it is built.
		/// </summary>
		public struct ExponentName
		{
			public readonly int digits;
			public readonly string abbr;
			public readonly string name;

			public ExponentName(int digits, string abbr, string name)
			{
				this.digits = digits;
				this.abbr = abbr;
				this.name = name;
			}
		}

		/// <summary>
		/// Rows run in ascending order in steps of three, 104 rows in all. GetExponent relies on
		/// row k having digits 3k, so inserting or removing a row shifts every lookup after it. The
		/// first row has empty names, for numbers below a thousand.
		/// </summary>
		public static ExponentName[] Exponents = new ExponentName[]
{
	new ExponentName(       0, string.Empty, string.Empty),
	new ExponentName (      3, "K"  , "Thousand" ),
	new ExponentName (      6, "M"  , "Million" ),
	new ExponentName (      9, "B"  , "Billion" ),
	new ExponentName (     12, "T"  , "Trillion" ),
	new ExponentName (     15, "Qt" , "Quadrillion" ),
	new ExponentName (     18, "Qn" , "Quintillion" ),
	new ExponentName (     21, "Sx" , "Sextillion" ),
	new ExponentName (     24, "Sp" , "Septillion" ),
	new ExponentName (     27, "Oc" , "Octillion" ),
	new ExponentName (     30, "No" , "Nonillion" ),
	new ExponentName (     33, "Dc" , "Decillion" ),
	new ExponentName (     36, "Und", "Undecillion" ),
	new ExponentName (     39, "Dud", "Duodecillion" ),
	new ExponentName (     42, "Trd", "Tredecillion" ),
	new ExponentName (     45, "Qtd", "Quattuordecillion" ),
	new ExponentName (     48, "Qnd", "Quindecillion" ),
	new ExponentName (     51, "Sxd", "Sexdecillion" ),
	new ExponentName (     54, "Spd", "Septendecillion" ),
	new ExponentName (     57, "Ocd", "Octodecillion" ),
	new ExponentName (     60, "Nod", "Novendecillion" ),
	new ExponentName (     63, "Vig", "Vigintillion" ),
	new ExponentName (     66, "Unv", "Unvigintillion" ),
	new ExponentName (     69, "Duv", "Duovigintillion" ),
	new ExponentName (     72, "Trv", "Trevigintillion" ),
	new ExponentName (     75, "Qtv", "Quattuorvigintillion" ),
	new ExponentName (     78, "Qnv", "Quinquavigintillion" ),
	new ExponentName (     81, "Sxv", "Sexvigintillion" ),
	new ExponentName (     84, "Spv", "Septemvigintillion" ),
	new ExponentName (     87, "Ocv", "Octovigintillion" ),
	new ExponentName (     90, "Nov", "Novemvigintillion" ),
	new ExponentName (     93, "Trg", "Trigintillion" ),
	new ExponentName (     96, "Unt", "Untrigintillion" ),
	new ExponentName (     99, "Dut", "Duotrigintillion" ),
	new ExponentName (    102, "Trt", "Tretrigintillion" ),
	new ExponentName (    105, "Qtt", "Quattuortrigintillion" ),
	new ExponentName (    108, "Qnt", "Quinquatrigintillion" ),
	new ExponentName (    111, "Sxt", "Sextrigintillion" ),
	new ExponentName (    114, "Spt", "Septentrigintillion" ),
	new ExponentName (    117, "Oct", "Octotrigintillion" ),
	new ExponentName (    120, "Nvt", "Noventrigintillion" ),
	new ExponentName (    123, "Qug", "Quadragintillion" ),
	new ExponentName (    126, "Unq", "Unquadragintillion" ),
	new ExponentName (    129, "Duq", "Duoquadragintillion" ),
	new ExponentName (    132, "Trq", "Trequadragintillion" ),
	new ExponentName (    135, "Qtq", "Quattuorquadragintillion" ),
	new ExponentName (    138, "Qnq", "Quinquaquadragintillion" ),
	new ExponentName (    141, "Sxq", "Sexquadragintillion" ),
	new ExponentName (    144, "Spq", "Septenquadragintillion" ),
	new ExponentName (    147, "Ocq", "Octoquadragintillion" ),
	new ExponentName (    150, "Nvq", "Novenquadragintillion" ),
	new ExponentName (    153, "Qng", "Quinquagintillion" ),
	new ExponentName (    156, "Unu", "Unquinquagintillion" ),
	new ExponentName (    159, "Duu", "Duoquinquagintillion" ),
	new ExponentName (    162, "Tru", "Trequinquagintillion" ),
	new ExponentName (    165, "Qtu", "Quattuorquinquagintillion" ),
	new ExponentName (    168, "Qnu", "Quinquaquinquagintillion" ),
	new ExponentName (    171, "Sxu", "Sexquinquagintillion" ),
	new ExponentName (    174, "Spu", "Septenquinquagintillion" ),
	new ExponentName (    177, "Ocu", "Octoquinquagintillion" ),
	new ExponentName (    180, "Nvu", "Novenquinquagintillion" ),
	new ExponentName (    183, "Sxg", "Sexagintillion" ),
	new ExponentName (    186, "Uns", "Unsexagintillion" ),
	new ExponentName (    189, "Dus", "Duosexagintillio" ),
	new ExponentName (    192, "Trs", "Tresexagintillion" ),
	new ExponentName (    195, "Qts", "Quattuorsexagintillion" ),
	new ExponentName (    198, "Qns", "Quinquasexagintillion" ),
	new ExponentName (    201, "Sxs", "Sexsexagintillion" ),
	new ExponentName (    204, "Sps", "Septensexagintillion" ),
	new ExponentName (    207, "Ocs", "Octosexagintillion" ),
	new ExponentName (    210, "Nvs", "Novensexagintillion" ),
	new ExponentName (    213, "Seg", "Septuagintillion" ),
	new ExponentName (    216, "Unp", "Unseptuagintillion" ),
	new ExponentName (    219, "Dup", "Duoseptuagintillion" ),
	new ExponentName (    222, "Trp", "Treseptuagintillion" ),
	new ExponentName (    225, "Qtp", "Quattuorseptuagintillion" ),
	new ExponentName (    228, "Qnp", "Quinquaseptuagintillion" ),
	new ExponentName (    231, "Sxp", "Sexseptuagintillion" ),
	new ExponentName (    234, "Spp", "Septenseptuagintillion" ),
	new ExponentName (    237, "Ocp", "Octoseptuagintillion" ),
	new ExponentName (    240, "Nvp", "Novenseptuagintillion" ),
	new ExponentName (    243, "Ocg", "Octogintillion" ),
	new ExponentName (    246, "Uno", "Unoctogintillion" ),
	new ExponentName (    249, "Duo", "Duooctogintillion" ),
	new ExponentName (    252, "Tro", "Treoctogintillion" ),
	new ExponentName (    255, "Qto", "Quattuoroctogintillion" ),
	new ExponentName (    258, "Qno", "Quinquaoctogintillion" ),
	new ExponentName (    261, "Sxo", "Sexoctogintillion" ),
	new ExponentName (    264, "Spo", "Septenoctogintillion" ),
	new ExponentName (    267, "Oco", "Octooctogintillion" ),
	new ExponentName (    270, "Nvo", "Novenoctogintillion" ),
	new ExponentName (    273, "Nog", "Nonagintillion" ),
	new ExponentName (    276, "Unn", "Unnonagintillion" ),
	new ExponentName (    279, "Dun", "Duononagintillion" ),
	new ExponentName (    282, "Trn", "Trenonagintillion" ),
	new ExponentName (    285, "Qtn", "Quattuornonagintillion" ),
	new ExponentName (    288, "Qnn", "Quinquanonagintillion" ),
	new ExponentName (    291, "Sxn", "Sexnonagintillion" ),
	new ExponentName (    294, "Spn", "Septennonagintillion" ),
	new ExponentName (    297, "Ocn", "Octononagintillion" ),
	new ExponentName (    300, "Nvn", "Novennonagintillion" ),
	new ExponentName (    303, "Cen", "Centillion" ),
	new ExponentName (    306, "Uncn", "Uncentillion" ),
	new ExponentName (    309, "Ducn", "Duocentillion" ),
};

		/// <summary>
		/// Examples: i = 7 gives 7 / 3 = 2, the "M" Million row; i = 2 gives row 0 with empty
		/// names; i = 309 gives row 103, "Ducn".
		/// </summary>
		public static ExponentName GetExponent(long i)
		{
			// The throw is caught just below, so it only sends out-of-range values to the error
			// log and never leaves the method.
			try
			{
				if (i < 0 || i > ExponentMax)
				{
					throw new System.Exception("1");
				}
			}
			catch (Exception e)
			{
				if (e.Message == "1")
				{
                    UnityEngine.Debug.LogErrorFormat("正在使用超出范围的值! (指数 = {0})", i);
				}
			}
			// This runs even after an out-of-range log: 310 and 311 still give row 103. C#
			// division truncates toward zero, so -1 and -2 give row 0. Values from 312 up, or
			// below -2, index outside the array.
			return Exponents[i / 3];
		}
	}
}
