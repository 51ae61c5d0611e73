/*
 * Runs a regular expression over text and returns trimmed matches: getString gives the first
 * match, ignoring case, and getArrayList gives every match, case-sensitively; an invalid pattern
 * or null argument yields "" or an empty list.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using Microsoft.VisualBasic;

namespace Zenvitor
{

namespace Utils
{

	public class Regex{
		public static string getString(string content,string regexp){
		try{
	    	// Fully qualified because this class is itself named Regex.
	    	foreach(Match m in System.Text.RegularExpressions.Regex.Matches(content,regexp,RegexOptions.IgnoreCase)){
	       		return m.Value.Trim();
	   		}
	   	}
	   	catch(Exception e){
	   	}
	   	return "";
		}
		
		public static ArrayList getArrayList(string content,string regexp){
		ArrayList arry=new ArrayList();
		try{
	    	foreach(Match m in System.Text.RegularExpressions.Regex.Matches(content,regexp)){
	       		arry.Add(m.Value.Trim());
	   		}
	   	}
	   	catch(Exception e){
	   	}
	   	return arry;
		}

}

}

}
