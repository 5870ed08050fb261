namespace BelsaRel
{
	/// <summary>
	/// The tags of a text label block in the order WriteToOpenXMLFile writes them. xmlUnknown
	/// (ordinal 12) is what IdentifyXmlTag gives for any other name.
	/// </summary>
	internal enum XmlTag : byte
	{
		xmlPosXY, xmlCaption, xmlColors, xmlShadowofs, xmlLayer, xmlTransparent, xmlVisible, xmlAlign,
		xmlAttachMode, xmlFont, xmlStyle, xmlEndCustLbl, xmlUnknown
	}
	
	internal static class XmlTagIds
	{
		/// <summary>
		/// Tag names by XmlTag ordinal, in lower case as IdentifyXmlTag compares them.
		/// </summary>
		internal static readonly string[] xmlCLblTagIds = { "posxy", "caption", "colors", "shadowofs", "layer",
			"transparent", "visible", "alignment", "attachmode", "font", "style", "/custtextlbl", "" };
	}
}
