/*
 * Parses an encrypted XML table of per-level multipliers into a static dictionary keyed by level
 * and answers level-threshold and cumulative-multiplier queries from it. LoadModefiedMulXml must
 * run before GetWorkItemXmlData, and the query methods only see entries after that fill.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine; 

public class ModifiedMulConfigData : MonoBehaviour {

	private static readonly string xmlName = "L_ModifiedMul" ;
	private static XElement xmlRoot;
	private static Dictionary<int , ModifiedMulEntry> entries = new Dictionary<int, ModifiedMulEntry> ();


	
	public static Dictionary<int , ModifiedMulEntry> GetWorkItemXmlData ()
	{
		
		// An empty root leaves the previous entries in place rather than clearing them.
		if (!xmlRoot.IsEmpty) {
			entries.Clear ();
			IEnumerable<XElement> elements = xmlRoot.Elements ();
			foreach (XElement el in elements) 
			{
				ModifiedMulEntry data = ParseEntry(el);
				// A repeated Lv makes Dictionary.Add throw.
				entries.Add (data.Lv , data);
			}
		}
		return  ModifiedMulConfigData.entries ;
	}

	private static ModifiedMulEntry ParseEntry (XElement element)
	{
		int lv = 0 ;
		float modifiedMul = 0f ;
		// A failed parse leaves 0.
		int.TryParse( element.Element ("Lv").Value , out lv );
		// Invariant culture makes "1.5" parse the same under any locale.
		float.TryParse( element.Element ("ModifiedMul").Value , NumberStyles.Float, CultureInfo.InvariantCulture, out modifiedMul );
		ModifiedMulEntry entry = 	new  ModifiedMulEntry
		{
			Lv = lv,
			ModifiedMul = modifiedMul 
		};
		return  entry;
	} 
	public static void LoadModefiedMulXml()
	{
		xmlRoot = EncryptedXmlStore.LoadConfigElement (xmlName);
	}

	public   static int  GetNextProductivityUp( int level )
	{
		// Returns the first key, in enumeration order, above the level; 10 when none is.
		foreach  (KeyValuePair<int , ModifiedMulEntry > keyValue in ModifiedMulConfigData.entries )
		{
			if (level < keyValue.Key ) 
			{
				return keyValue.Value.Lv;
			}
		}
		return  10;
	}	
	public   static int  GetLastProductivityUp( int level )
	{
		// Gives the Lv of the last key at or below the level in enumeration order, or 0 when none
		// is.
		int num = 0;
		foreach  (KeyValuePair<int , ModifiedMulEntry > keyValue in ModifiedMulConfigData.entries )
		{
			if (level >= keyValue.Key ) 
			{
				num = keyValue.Value.Lv;
			}
		}
		return  num;
	}	
	public   static ModifiedMulEntry  GetBuildXmlDataById( int id )
	{
		ModifiedMulEntry item = new ModifiedMulEntry();;
		// The out argument replaces the new instance; a missing id yields the type's default.
		ModifiedMulConfigData.entries.TryGetValue(id, out item);
		return   item;
	}

	public static float GetModifiedMul	(int level)
	{
		float Result = 1f;
		foreach  (KeyValuePair<int , ModifiedMulEntry > keyValue in ModifiedMulConfigData.entries )
		{
			// Multiplies every multiplier at or below the level: with {2:1.5, 5:2}, level 6 gives
			// 3.0 and level 1 gives 1.
			if (level >= keyValue.Key ) 
			{
				Result *= keyValue.Value.ModifiedMul;
			}
		}
		return  Result;
	}		
}
