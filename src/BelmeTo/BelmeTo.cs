/*
 * Declares the HTML tag event handler; handlers may overwrite Replacement, which is passed by
 * reference.
 */
using _Text = System.IO.TextReader;
using Borland.Vcl;
using Borland.Delphi;

namespace BelmeTo
{
	[Borland.Delphi.TUnitName("BelmeTo")]
	public delegate void TOnHTMLTagEvent(object Sender, string TagName, 
		string Params, ref string Replacement);
} //BelmeTo
