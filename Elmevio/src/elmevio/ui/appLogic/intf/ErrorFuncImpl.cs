/*
 * Turns an ElmevioError into a user-facing UserError whose message is looked up in a localized
 * Dictionary. getMessage dispatches on the error's variant and passes any detail the variant
 * carries, such as an element, attribute or file name, to the dictionary entry as Model arguments.
 * getError wraps that message together with the underlying exception. throwOrShow either throws
 * that error or only prints its stack trace. The dictionary is fixed at construction: it is either
 * supplied by the caller or built for English.
 */
using System ;
using ocean ;
using ocean.common ;
using elmevio.ui.lang ;
using elmevio.ui.appLogic.intf.types ;
using ocean.models ;

namespace elmevio.ui.appLogic.intf {

public class ErrorFuncImpl:ErrorFunc {
 private readonly Dictionary dictionary ;

 public ErrorFuncImpl(Dictionary dictionary) {
  this.dictionary=dictionary ;
 }
 
 /// <summary>
 /// Builds an English dictionary from a Lang for "en" wrapped in a SimpleModel, for callers that
 /// have no dictionary of their own.
 /// </summary>
 public ErrorFuncImpl() {
  Lang l=new Lang("en") ;
  SimpleModel m=new SimpleModel(l) ;
  Model mod=m.getModel() ;
  dictionary=new Dictionary(mod) ;
 }
 
 /// <summary>
 /// This method is virtual and throwOrShow goes through it, so a subclass that overrides it changes
 /// what both methods produce.
 /// </summary>
 public virtual UserError getError(ElmevioError error,java.lang.Exception baseException) {
  String s=getMessage(error) ;
  UserError r=new UserError(s,baseException) ;
  return r ;
 }
 
 /// <summary>
 /// With throwException false the error is not propagated: its stack trace is printed and the
 /// method returns normally, so callers must not rely on it to stop execution.
 /// </summary>
 public virtual void throwOrShow(ElmevioError error,java.lang.Exception baseException,bool throwException) {
  UserError e=getError(error,baseException) ;
  if (throwException)
   throw e ;
  else
   e.printStackTrace() ;
 }

 /// <summary>
 /// Tests the variants one by one and returns the first match. A variant with no branch here throws
 /// Err.errM, so a new ElmevioError variant needs its own branch before its message can reach the
 /// user.
 /// </summary>
 private String getMessage(ElmevioError error) {
  String r ;
  if (error.isGrsReadError())
   r = (String)dictionary.getGrsReadError().get() ;
  else if (error.isGrsWriteError())
   r = (String)dictionary.getGrsWriteError().get() ;
  else if (error.isUfnReadError())
   r = (String)dictionary.getUfnReadError().get() ;
  else if (error.isUfnWriteError())
   r = (String)dictionary.getUfnWriteError().get() ;
  else if (error.isXmlReadError())
   r = (String)dictionary.getXmlReadError().get() ;
  else if (error.isRepReadError())
   r = (String)dictionary.getRepReadError().get() ;
  else if (error.isRepWriteError())
   r = (String)dictionary.getRepWriteError().get() ;
  else if (error.isXsdRootError()) {
   XSDRootError e =error.asXsdRootError() ;
   // Expected comes first and found second; the dictionary entry receives its arguments in this
   // order.
   Model[] args={new SimpleModel(e.getExpected()).getModel(),new SimpleModel(e.getFound()).getModel()} ;
   r=(String)dictionary.getXsdRootError(args).get() ;
  }
  else if (error.isXsdElemNotFoundError())
   r=(String)dictionary.getXsdElemNotFoundError(new SimpleModel(error.asXsdElemNotFoundError().getElem()).getModel()).get() ;
  else if (error.isXsdElemNotHereError())
   r=(String)dictionary.getXsdElemNotHereError(new SimpleModel(error.asXsdElemNotHereError().getElem()).getModel()).get() ;
  else if (error.isXsdInvalidChildrenError())
   r=(String)dictionary.getXsdInvalidChildrenError(new SimpleModel(error.asXsdInvalidChildrenError().getElem()).getModel()).get() ;
  else if (error.isXsdAttributeNotDefinedError())
   r=(String)dictionary.getXsdAttributeNotDefinedError(new SimpleModel(error.asXsdAttributeNotDefinedError().getName()).getModel()).get() ;
  else if (error.isXsdBadMainElemError())
   r=(String)dictionary.getXsdBadMainElemError().get() ;
  else if (error.isXsdEmptySchemaError())
   r=(String)dictionary.getXsdEmptySchemaError().get() ;
  else if (error.isXsdBadReferenceError())
   r=(String)dictionary.getXsdBadReferenceError().get() ;
  else if (error.isXsdNotSupportedElemError())
   r=(String)dictionary.getXsdNotSupportedElemError(new SimpleModel(error.asXsdNotSupportedElemError().getElem()).getModel()).get() ;
  else if (error.isXsdNodeExpectedError())
   r=(String)dictionary.getXsdNodeExpectedError().get() ;
  else if (error.isXsdNoAttributesError())
   r=(String)dictionary.getXsdNoAttributesError().get() ;
  else if (error.isXsdMissingNamespaceError())
   r=(String)dictionary.getXsdMissingNamespaceError().get() ;
  else if (error.isXsdTypeNotSupportedError())
   r=(String)dictionary.getXsdTypeNotSupportedError(new SimpleModel(error.asXsdTypeNotSupportedError().getTypeName()).getModel()).get() ;
  else if (error.isXsdBadComplexTypeError())
   r=(String)dictionary.getXsdBadComplexTypeError().get() ;
  else if (error.isXsdInvalidKeyError())
   r=(String)dictionary.getXsdInvalidKeyError().get() ;
  else if (error.isXsdNoFieldError())
   r=(String)dictionary.getXsdNoFieldError().get() ;
  else if (error.isXsdBadXPathError())
   r=(String)dictionary.getXsdBadXpathError().get() ;
  else if (error.isXsdMissingAttributeError())
   r=(String)dictionary.getXsdMissingAttributeError(new SimpleModel(error.asXsdMissingAttributeError().getName()).getModel()).get() ;
  else if (error.isXsdRerefenceNotFound())
   r=(String)dictionary.getXsdRerefenceNotFound(new SimpleModel(error.asXsdRerefenceNotFound().getName()).getModel()).get() ;
  else if (error.isFileNotExistsError())
   r=(String)dictionary.getFileNotExistsError(new SimpleModel(error.asFileNotExistsError().getName()).getModel()).get() ;
  else if (error.isUnsupportedEncoding())
   r=(String)dictionary.getUnsupportedEncoding().get() ;
  else if (error.isDatasourceReadError())
   r=(String)dictionary.getDatasourceReadError().get() ;
  else if (error.isIncorrectReportParameters())
   r=(String)dictionary.getIncorrectReportParameters().get() ;
  else if (error.isConfigReadError())
    r=(String)dictionary.getConfigReadError().get() ;
  else if (error.isConfigWriteError())
    r=(String)dictionary.getConfigWriteError().get() ;
  else
   throw Err.errM(error) ;
  return r ;
 }
} // ErrorFuncImpl

} // intf
