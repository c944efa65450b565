/*
 * Reads all of the reader's text and parses it as XML against DesignerCommand's schema with root
 * "DesignerCommand"; disposing the constructor yields the command.
 */
using System.IO;

using schema.valmetix; 

using elmevio.designer.types;

namespace elmevio.designer.helpers {
  public class CommandReader {
       
     public static DesignerCommand read(TextReader reader) {
          string content = reader.ReadToEnd();
          
          DesignerCommand.Constr constr = DesignerCommand.constructor();     
          ValmeTix.readXMLString(content, DesignerCommand.SCHEMA, "DesignerCommand", constr.asUntyped());
          
          return constr.dispose();
     }
  }
}
