/*
 * Holds the usage text for a command that turns a report document into a PDF, and a println that
 * sends messages to the application's info log.
 */
#undef DOCLOG


using com.ms.vjsharp.lang;

using java.lang;

using elmevio.log.fact;
using elmevio.log.types;
using elmevio.pdfgenerator.resources;
using ocean.common;


namespace elmevio.pdfgenerator.main {
  public class PDFGeneratorMain {

    public const string USAGE = "USAGE: PDFGeneratorMain <fileRepDoc> <filePdf>";


    private static void println(string msg) {
      ElmevioLogFact.getInstance().log(InfoMsgType.createAppInfo(), msg);
    }
  }
}
