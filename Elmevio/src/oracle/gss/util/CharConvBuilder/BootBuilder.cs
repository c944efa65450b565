/*
 * Reads CHARACTER_SET entries, each a name followed by a number, from a StreamTokenizer over the
 * input into a Hashtable that maps each name to its number as a string. It then stores that table
 * as lx0boot.glb through ConverterArchive, either as a file under bootDirectory or as an entry in
 * a zip file. The constructor does the whole read and store. A static helper instead adds one name
 * and id to the lx1boot.glb table kept in gss_custom.zip.
 */
using System;
using System.Windows.Forms;

namespace oracle.gss.util.CharConvBuilder {
using java.lang;
using java.io;
using oracle.sql;
using oracle.gss.util;
using java.util;
public class BootBuilder {
   private const bool DEBUG = false;
   private const int ST_BEGIN = 0;
   private const int ST_COLLECTKEY = 1;
   private readonly static string BOOTDIR = "/oracle/gss/util/data/";
   private readonly static string BOOTFILE = "lx0boot.glb";
   private readonly static string CUSTOMBOOTFILE = "lx1boot.glb";
   private readonly static string CUSTOMZIPFILE = "gss_custom.zip";
   public StreamTokenizer m_tokenizer;
   public BootBuilder(string bootDirectory, string zipFileName, bool writeToFile, FileInputStream input)
   {
      m_tokenizer = TokenParser.getTokenizer(input);
      // Making '_' (95) a word character keeps CHARACTER_SET and LINGUISTIC_DEFINITION as single
      // word tokens, and turning off lower-case mode keeps their case for the Equals comparisons.
      m_tokenizer.wordChars(95, 95);
      m_tokenizer.lowerCaseMode(false);
      Hashtable characterIds = new Hashtable();
      setCharacterID(characterIds, bootDirectory, zipFileName, writeToFile, input);
   }
   /// <summary>
   /// Returns true at the first word token (-3, StreamTokenizer.TT_WORD) equal to keyword, and
   /// false at -1 (TT_EOF); TokenParser.skipToEol is called after each token that does not match.
   /// </summary>
   private bool searchKeyword(string keyword)
   {
      string word = "";

      int token;
      while ((token = m_tokenizer.nextToken()) != -1)
      {
         if (token == -3) {
            word = "";
            word = word + m_tokenizer.sval;
            if (word.Equals(keyword)) {
                return true;
            }
         }
         TokenParser.skipToEol(m_tokenizer);
      }
      return false;
   }

   public virtual void setCharacterID(Hashtable characterIds, string bootDirectory, string zipFileName, bool writeToFile, FileInputStream input)
   {
      ConverterArchive archive = new ConverterArchive();
      searchKeyword("CHARACTER_SET");
      string name;
      int token;
      // An entry "ABC 12" stores "ABC" -> "12", the integer part of the number; a repeated name
      // keeps its last id.
      while ((token = m_tokenizer.nextToken()) != -1) {
         if (m_tokenizer.sval.Equals("LINGUISTIC_DEFINITION"))
             break;

         name = m_tokenizer.sval;
         token = m_tokenizer.nextToken();
         if (token == -1)
             break;

         // Anything but a number (-2, TT_NUMBER) after the name ends the list, just as
         // LINGUISTIC_DEFINITION or end of input does.
         if (token != -2)
             break;

         string id = ((int) m_tokenizer.nval).ToString();
         TokenParser.skipToEol(m_tokenizer);
         characterIds.put((object) name, (object) id);
      }
      try {
          // An IOException from either store is only printed to standard error, so the constructor
          // still returns normally.
          if (writeToFile)
          {
              archive.insertObjtoFile(bootDirectory, "lx0boot.glb", (object)characterIds);
          }
          else
          {
              archive.insertSingleObj(zipFileName, (object)characterIds, "/oracle/gss/util/data/lx0boot.glb");
          }
      }
      catch (IOException ex)
      {
         java.lang.System.err.println(ex.getMessage());
      }
   }

   public static void addCharIDtoCustomZip(string name, int id)
   {
      ConverterArchive archive = new ConverterArchive();
      File zipFile = new File("gss_custom.zip");
      Hashtable characterIds;
      // An existing gss_custom.zip in the working directory is read first so its entries are kept;
      // otherwise the table is read by resource path alone, and a null result starts an empty
      // table.
      if (zipFile.isFile())
      {
          characterIds = (Hashtable)archive.readObj("gss_custom.zip", "/oracle/gss/util/data/lx1boot.glb");
      }
      else
      {
          characterIds = (Hashtable)archive.readObj("/oracle/gss/util/data/lx1boot.glb");
      }
      if ((object) characterIds == null)
      {
         characterIds = new Hashtable();
      }
      // A name already present gets the new id, and the whole table is written back as one entry.
      characterIds.put((object) name, (object) id.ToString());
      try {
          archive.insertSingleObj("gss_custom.zip", (object) characterIds, "/oracle/gss/util/data/lx1boot.glb");
      }
      catch (IOException ex)
      {
         java.lang.System.err.println("Error, " + ex.getMessage());
      }
      java.lang.System.@out.println("If a zip file has been created successfully,");
      java.lang.System.@out.println("please remember to add it to your classpath environment variable");
   }
}
}
