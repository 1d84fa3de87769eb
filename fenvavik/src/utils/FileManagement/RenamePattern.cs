/*
 * Produces sequentially numbered names from a pattern. The run of '#' marks becomes a counter
 * padded with zeros to the run's width, and the source file's extension is kept. The counter
 * starts at the start number, moves by the increment after each Rename call, and can be rewound
 * with ResetCounter.
 */
using System;
using System.IO;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for RenamePattern.
	/// </summary>
	public class RenamePattern : IRename
	{
		private string pattern;
		private long startNumber;
		private long actualNumber;
		private long increment;	
	
		public string Pattern
		{
			get{return pattern;}
			set{pattern=value;}
		}
		public long StartNumber
		{
			get{return startNumber;}
			set{startNumber=value;}
		}
		public long ActualNumber
		{
			get{return actualNumber;}
			set{actualNumber=value;}
		}
		public long Increment
		{
			get{return increment;}
			set{increment=value;}
		}

		public RenamePattern(string pat, long startN)
		{
			pattern=pat;
			startNumber=startN;
			// Sets the running counter to the start number, so the first Rename call uses it.
			ResetCounter();
			increment=1;
		}
		
		public RenamePattern(string pat, long startN, int incr)
		{
			pattern=pat;
			startNumber=startN;
			ResetCounter();
			increment=incr;
		}
		
		public void ResetCounter(){actualNumber=startNumber;}
		
		private string Replace(string strText, string strFind, string strReplace)
		{
			int intFoundPos;
			string strNewString = "";             
		                          
			while ((intFoundPos = strText.IndexOf(strFind)) != -1)
			{
				strNewString = strNewString + strText.Substring(0,intFoundPos) + strReplace;
				strText = strText.Substring(intFoundPos + strFind.Length);
			}                            
		              
			if(strText.Length > 0)
				strNewString = strNewString + strText;
		                            
			return strNewString;
		}

		public string Rename(string filename)
		{ 
			string extension=Path.GetExtension(filename);
			int posIni=pattern.IndexOf("#");
			int posFin=pattern.LastIndexOf("#");
			string newName=pattern;
			// The span from the first to the last '#' sets the pad width. A pattern without '#'
			// makes Substring throw.
			string total=newName.Substring(posIni,posFin-posIni+1);
			
			total=Replace(total,"#","0");
			
			total="{0:" + total+ "}";
			total=string.Format(total,actualNumber);
			
			// For "img###" with counter 7, the format "{0:000}" gives "007". Inserting it gives
			// "img007###", and removing the '#' span leaves "img007". Values wider than the span
			// are not cut.
			newName=newName.Insert(posIni,total);
			posIni=newName.IndexOf("#");
			posFin=newName.LastIndexOf("#");
			newName=newName.Remove(posIni,posFin-posIni+1);
			
			actualNumber+=increment;
			
			return newName+extension;
		}
	}
}
