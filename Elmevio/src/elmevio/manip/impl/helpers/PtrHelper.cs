/*
 * Turns a text pointer, which names a character and a side of it, into a gap index: the left side
 * of character 5 gives 5 and the right side gives 6.
 */
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.helpers {
public class PtrHelper 
{ 

public static int getTextPos(RSParTextPtr ptr) 
    { 
        int result;
        if(ptr.getSide().isLeft()) 
        { 
            result = ptr.getCharPos();
            } 
        else if(ptr.getSide().isRight()) 
        { 
         // right side
            result = ptr.getCharPos()+1;
            } 
        else 
        { 
            throw ManipErrors.inconsistentSchema();
            } 
        return result;
        } 
} 
}
