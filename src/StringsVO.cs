/*
 * Holds one row of localized text: a string per language, plus Gibberish and EnglishSubstitute
 * variants, each filled from the row column of the same name.
 */
using UnityEngine;

public class StringsVO : BaseVO 
{
	public string Gibberish {get; set;}
	public string English {get; set;}
	public string EnglishSubstitute {get; set;}
	public string Russian {get; set;}
	public string Portuguese {get; set;}
	public string Spanish {get; set;}
	public string Turkish {get; set;}
	public string Indonesian {get; set;}
	public string Polish {get; set;}
	public string Thai {get; set;}
	public string French {get; set;}
	public string German {get; set;}
	public string Arabic {get; set;}
	public string Italian {get; set;}
	public string Vietnamese {get; set;}
	public string ChineseSimplified {get; set;}
	public string ChineseTraditional {get; set;}
	public string Korean { get; set; }
	
	public override void ParseRow (Row row)
	{
		// Runs first so the base value object's own fields are parsed before the language columns.
		base.ParseRow(row);

		// Column names must match the table headers exactly; each column is read on its own
		// through the row's GetString.
		Gibberish = row.GetString("Gibberish");
		English = row.GetString("English");
		EnglishSubstitute = row.GetString("EnglishSubstitute");

		Russian = row.GetString("Russian");
		Portuguese = row.GetString("Portuguese");
		Spanish = row.GetString("Spanish");
		Turkish = row.GetString("Turkish");
		Indonesian = row.GetString("Indonesian");
		Polish = row.GetString("Polish");
		Thai = row.GetString("Thai");
		French = row.GetString("French");
		German = row.GetString("German");
		Arabic = row.GetString("Arabic");
		Italian = row.GetString("Italian");
		Vietnamese = row.GetString("Vietnamese");

		ChineseSimplified = row.GetString("ChineseSimplified");
		ChineseTraditional = row.GetString("ChineseTraditional");
		Korean = row.GetString("Korean");
	}
}
