/*
 * Orders report sections by a fixed rank: header, page header, detail, page footer, footer.
 * RSIterRow and RSIterEdge each get an asInt overload with the same ranks, and every comparison
 * just compares those integers, so rows and edges share one ordering. The or-equal forms negate
 * the strict opposite. The between forms expect the lower bound first. asRow turns an edge into a
 * newly created row of the same kind.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
namespace elmevio.sybelia.common
{
 public class GridRowHelper
 {
  
  /// <summary>
  /// Two distinct row objects of the same kind count as equal, since only their ranks are compared.
  /// </summary>
  public static bool isEqual(elmevio.reportschema.document.RSIterRow row1, elmevio.reportschema.document.RSIterRow row2){
   
   return asInt(row1) == asInt(row2) ;
  }
  
  public static bool isAfter(elmevio.reportschema.document.RSIterRow row1, elmevio.reportschema.document.RSIterRow row2){
   
   return asInt(row1) > asInt(row2) ;
  }
  
  public static bool isBefore(elmevio.reportschema.document.RSIterRow row1, elmevio.reportschema.document.RSIterRow row2){
   
   return asInt(row1) < asInt(row2) ;
  }
  
  /// <summary>
  /// Negating isBefore gives rank(row) &gt;= rank(row1). An unknown kind still throws from asInt
  /// instead of returning true.
  /// </summary>
  public static bool isAfterOrEqual(elmevio.reportschema.document.RSIterRow row, elmevio.reportschema.document.RSIterRow row1){
   
   return  !  isBefore(row, row1) ;
  }
  
  public static bool isBeforeOrEqual(elmevio.reportschema.document.RSIterRow row, elmevio.reportschema.document.RSIterRow row1){
   
   return  !  isAfter(row, row1) ;
  }
  
  /// <summary>
  /// Inclusive range. With header (0) and page footer (3) as bounds, detail (2) and both bounds
  /// match but footer (4) does not. If row1 ranks above row2, nothing can match.
  /// </summary>
  public static bool isBetweenOrEqual(elmevio.reportschema.document.RSIterRow what, elmevio.reportschema.document.RSIterRow row1, elmevio.reportschema.document.RSIterRow row2){
   
   
   
     return  !( asInt(what) < asInt(row1) || asInt(what) > asInt(row2) ) ;
  }
  
  /// <summary>
  /// Exclusive range. With header (0) and detail (2) as bounds, only page header (1) matches.
  /// Adjacent bounds such as detail and page footer match nothing.
  /// </summary>
  public static bool isBetween(elmevio.reportschema.document.RSIterRow what, elmevio.reportschema.document.RSIterRow row1, elmevio.reportschema.document.RSIterRow row2){
   
   
   
     return  !( asInt(what) <= asInt(row1) || asInt(what) >= asInt(row2) ) ;
  }
  
  public static bool isEqual(elmevio.reportschema.selAndPtrs.RSIterEdge row1, elmevio.reportschema.selAndPtrs.RSIterEdge row2) {
   
   return asInt(row1) == asInt(row2);
  }
  
  public static bool isAfter(elmevio.reportschema.selAndPtrs.RSIterEdge row1, elmevio.reportschema.selAndPtrs.RSIterEdge row2) {
   
   return asInt(row1) > asInt(row2);
  }

  public static bool isBefore(elmevio.reportschema.selAndPtrs.RSIterEdge row1, elmevio.reportschema.selAndPtrs.RSIterEdge row2) {
   
   return asInt(row1) < asInt(row2);
  }
  
  public static bool isAfterOrEqual(elmevio.reportschema.selAndPtrs.RSIterEdge row, elmevio.reportschema.selAndPtrs.RSIterEdge row1) {
   
   return ! isBefore(row, row1);
  }
  
  public static bool isBeforeOrEqual(elmevio.reportschema.selAndPtrs.RSIterEdge row, elmevio.reportschema.selAndPtrs.RSIterEdge row1) {
   
   return ! isAfter(row, row1);
  }
  
  public static bool isBetweenOrEqual(elmevio.reportschema.selAndPtrs.RSIterEdge what, elmevio.reportschema.selAndPtrs.RSIterEdge row1, elmevio.reportschema.selAndPtrs.RSIterEdge row2) {
   
   return ! (asInt(what) < asInt(row1) || asInt(what) > asInt(row2));
  }
  
  public static bool isBetween(elmevio.reportschema.selAndPtrs.RSIterEdge what, elmevio.reportschema.selAndPtrs.RSIterEdge row1, elmevio.reportschema.selAndPtrs.RSIterEdge row2) {
   
   return ! (asInt(what) <= asInt(row1) || asInt(what) >= asInt(row2));
  }
  
  /// <summary>
  /// Maps a row to its rank 0..4. The checks run in order and the first match wins. A row matching
  /// none throws SybeliaErr.err(), so every comparison above throws for an unknown section kind.
  /// </summary>
  public static int asInt(elmevio.reportschema.document.RSIterRow row)
	{
	 
	 if(row.isHeader()) return 0;
	 if(row.isPageHeader()) return 1;
	 if(row.isDetail()) return 2;
	 if(row.isPageFooter()) return 3;
	 if(row.isFooter()) return 4;
	 
	 throw SybeliaErr.err();
	}
	
  
  /// <summary>
  /// Uses the same ranks as the RSIterRow overload, so edge comparisons agree with row comparisons.
  /// An edge of no listed kind throws SybeliaErr.err().
  /// </summary>
  public static int asInt(elmevio.reportschema.selAndPtrs.RSIterEdge row)
  {
	 if(row.isHeader()) return 0;
	 if(row.isPageHeader()) return 1;
	 if(row.isDetail()) return 2;
	 if(row.isPageFooter()) return 3;
	 if(row.isFooter()) return 4;
	 
	 throw SybeliaErr.err();
  }
 
  
  /// <summary>
  /// Creates a new row through the RSIterRow factory for the edge's kind. The checks run in order
  /// and the first match wins. An edge of no listed kind throws.
  /// </summary>
  public static elmevio.reportschema.document.RSIterRow asRow(elmevio.reportschema.selAndPtrs.RSIterEdge edge)
  {
        if(edge.isDetail()) return elmevio.reportschema.document.RSIterRow.createDetail();
        if(edge.isHeader()) return elmevio.reportschema.document.RSIterRow.createHeader();
        if(edge.isFooter()) return elmevio.reportschema.document.RSIterRow.createFooter();
        if(edge.isPageHeader()) return elmevio.reportschema.document.RSIterRow.createPageHeader();
        if(edge.isPageFooter()) return elmevio.reportschema.document.RSIterRow.createPageFooter();
        
        throw SybeliaErr.err();
  }
 }
}
