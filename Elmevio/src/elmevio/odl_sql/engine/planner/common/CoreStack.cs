/*
 * Holds a stack of planner cores whose top is the last element of the underlying Cores list, along
 * with the ODDL and AliasGen that every CoreObj it hands out is wrapped with. Reads and writes
 * address entries by distance from the top. Every change stores the list returned by add, put or
 * remove back into the field.
 */
using System.Windows.Forms;
using java.lang;
using java.io;
using java.util;
using ocean.common;
namespace elmevio.odl_sql.engine.planner.common{
   public  class CoreStack 
   {
       private ODDL oddl;
       private AliasGen gen;
       private elmevio.odl_sql.engine.planner.types.Cores cores;
      private CoreStack(elmevio.odl_sql.engine.planner.types.Cores cores, ODDL oddl, AliasGen gen)
      {
         this.cores = cores;
         this.oddl = oddl;
         this.gen = gen;
      }
      public static CoreStack wrap(elmevio.odl_sql.engine.planner.types.Cores cores, ODDL oddl, AliasGen gen)
      {
         return new CoreStack(cores,oddl,gen);
      }

       

      public virtual elmevio.odl_sql.engine.planner.types.Cores unwrap()
      {
         return cores;
      }

      public virtual CoreObj getCore(int coreRef)
      {
         // coreRef counts down from the top: with 3 cores, coreRef 0 maps to index 2 and coreRef 2
         // to index 0; each call wraps the element anew with this stack's ODDL and AliasGen.
         int ix =  (cores.size() - 1 - coreRef);
         return CoreObj.wrap(cores.get(ix),oddl, gen);
      }

      /**
       * destructively sets core at given core ref
       */
      public virtual void setCore(int coreRef,CoreObj core)
      {
         int ix =  (cores.size() - 1 - coreRef);
         // Uses the same top-relative mapping as getCore; only the unwrapped core is stored, so
         // the ODDL and AliasGen of the argument are not kept.
         cores = cores.put(ix,core.unwrap());
      }

      public virtual void push(CoreObj obj)
      {
         cores = cores.add(obj.unwrap());
      }

      public virtual ODDL getODDL()
      {
         return oddl;
      }

      /* 
       * destructively
       */
      public virtual CoreObj pop()
      {
         // The top is the last list element, so pop and push both work at the end of the list.
         int ix = cores.size() - 1;
         elmevio.odl_sql.engine.planner.types.Core elem = cores.get(ix);
         cores = cores.remove(ix);
         return CoreObj.wrap(elem,oddl, gen);
      }

      public static CoreStack create(CoreObj core)
      {
         // The new stack takes its ODDL and AliasGen from the single starting core.
         return wrap(elmevio.odl_sql.engine.planner.types.Cores.EMPTY.add(core.unwrap()),core.getODDL(), core.getAliasGen());
      }
      public static CoreStack createEmpty(ODDL oddl, AliasGen gen)
      {
         return wrap(elmevio.odl_sql.engine.planner.types.Cores.EMPTY,oddl, gen);

      }

      /**
     * destructively pops value away, and sets it into arg
     */
      public virtual void popInto(CoreObj core)
      {
         core.set(pop());
      }
     public override string ToString()
     {
        string s = "CoreStack[";
        // Walks from the last element down so the top prints first as stack[0]; with 2 cores, i=1
        // prints stack[0] and i=0 prints stack[1], each on its own line.
        for(int i=cores.size()-1;i>=0;--i)
        {
           if(cores.size()>=1)
           {
              s = s + "\n";
           }
           s = s + "  stack[" + (cores.size() -i - 1) + "] : " + cores.get(i);
        }

        if(cores.size()>=1)
        {
           s = s + "\n";
        }

        s = s + "]";
        return s;
     }

     public virtual AliasGen getAliasGen()
     {
        return gen;
     }
   }
}
