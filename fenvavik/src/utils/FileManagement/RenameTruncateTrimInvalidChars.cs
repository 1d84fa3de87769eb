/*
 * Truncates a name as its base does, then replaces each listed invalid character with one
 * replacement character across the whole result, extension included.
 */
using System;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for RenameTruncateTrimInvalidChars.
	/// </summary>
	public class RenameTruncateTrimInvalidChars : RenameTruncate
	{
		private char[] invalidChars;
		private char replaceChar;

		public char[] InvalidChars
		{
			get{return invalidChars;}
			set
			{
				// Copies the given array, so later edits to the caller's array don't change this
				// filter.
				invalidChars=new char[value.Length];
				for(int i=0;i<value.Length;i++)
				{
					invalidChars[i]=value[i];
				}
			}
		}
		
		public char ReplaceChar
		{
			get{return replaceChar;}
			set{replaceChar=value;}
		}

		public RenameTruncateTrimInvalidChars()
		{
			// The default single '\0' entry and the default replacement character leave names
			// unchanged.
			invalidChars=new char[1];
		}

		public RenameTruncateTrimInvalidChars(int size, char[] invalid):base(size)
		{
			this.InvalidChars=invalid;
		}

		public override string Rename(string filename)
		{ 
			string name =base.Rename(filename);
			
			foreach(char ch in invalidChars)
			{
				name = name.Replace(ch,replaceChar);
			}
			
			return name;
		}
	}
}
