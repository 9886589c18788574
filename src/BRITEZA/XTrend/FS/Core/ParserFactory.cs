/*
 * Builds a lexer and a parser for a source language or for a file path. Only FS is supported, and
 * any other language throws NotSupportedException. Creating a parser also sets the shared
 * Globals.TextState to Lib or Test. Opening a parser by file name records that name in
 * Globals.CurrentFileName.
 */
using System;
using System.IO;
using System.Text;

namespace  BRITEZA.XTrend.FS.Core
{
	public class ParserFactory
	{
		public static ILexer CreateLexer(SupportedLanguage language, TextReader textReader)
		{
			switch (language) {
				case SupportedLanguage.FS:
					return new Lexer(textReader);
				default:
					throw new NotSupportedException(language + " not supported.");
			}
		}
		
		public static IParser CreateParser(SupportedLanguage language, TextReader textReader, bool isTest)
		{
			ILexer lexer = CreateLexer(language, textReader);
                 
			
			// This runs after the lexer is built, so an unsupported language throws before the
			// global state changes.
			if (!isTest) BRITEZA.XTrend.FS.Core.Globals.TextState = TextState.Lib;
			else Globals.TextState = TextState.Test;
			
			switch (language) {
				case SupportedLanguage.FS:
					return new Parser(lexer);
				default:
					throw new NotSupportedException(language + " not supported.");
			}
		}
		
		public static IParser CreateParser(string fileName)
		{
			return CreateParser(fileName, Encoding.UTF8);
		}

		public static IParser CreateParser(string fileName, Encoding encoding)
		{
			// Determine the file destination based on the file name extension
			string Extension = Path.GetExtension(fileName);
			// The extension match ignores case, so A.FS is accepted. Any other extension returns
			// null without opening the file, so callers must check for null.
			if (Extension.Equals(".fs",StringComparison.InvariantCultureIgnoreCase)) {
				Globals.CurrentFileName =  fileName;
				// The reader opened here is handed to the lexer and is not closed by this method.
				return CreateParser(SupportedLanguage.FS,
				                    new StreamReader(fileName, encoding),
				                    false);
			} else {
				return null;
			}
		}
	}
}
