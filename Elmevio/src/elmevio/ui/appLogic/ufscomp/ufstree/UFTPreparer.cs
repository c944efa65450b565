/*
 * Sorts entities, fields and links into two groups by whether UFSHelpers.hasUFName accepts them,
 * while also keeping the full list. Each splitter walks its input once in index order and puts
 * every item into exactly one group, building each group up from EMPTY by reassigning the value
 * that add returns. LinksFun, AttrsFun and the UFTPreparer getters then return either the full
 * list or the UF group followed by the other group, depending on ufnFirst. An entity counts as UF
 * if its own name qualifies or hasUFChild finds a qualifying child.
 */
using ocean . common ;
using elmevio . ui . appLogic . ufscomp . types ;
namespace elmevio.ui.appLogic.ufscomp.ufstree
{
public class UFTPreparer 
{
    /// <summary>
    /// Holds a link list that LinkSpliter has already split; the constructor stores the three lists
    /// as given and does not check them against each other.
    /// </summary>
    public class LinksFun
    {
        private readonly UFTLinkNds all;
        public LinksFun(UFTLinkNds all, UFTLinkNds ufLinks, UFTLinkNds notUFLinks) 
        {
            this.all = all;
            this.ufLinks = ufLinks;
            this.notUfLinks = notUFLinks;
        }
        public UFTLinkNds getLinks(bool ufnFirst)
        {
            // With ufnFirst set, each group keeps its input order; e.g. input [a, B, c] where only
            // B is UF-named gives [B, a, c], while false returns [a, B, c] as it was.
            UFTLinkNds links= ufnFirst? ufLinks.concat(notUfLinks):all;
            return links;
        }
        public UFTLinkNds getUfLinks()
        {
            return ufLinks;
        } 
        public UFTLinkNds getNotUfLinks()
        {
            return notUfLinks;
        }
        private readonly UFTLinkNds ufLinks;
        private readonly UFTLinkNds notUfLinks;
    }
    
    /// <summary>
    /// Splits once, in the constructor, so the getters only return stored results.
    /// </summary>
    private class LinkSpliter 
    {
        private readonly UFTLinkNds all;
        public LinkSpliter(UFTLinkNds all) 
        {
            this.all = all;
            // The groups must start at EMPTY before doSplit runs, because it appends to them; an
            // empty input leaves both groups empty.
            ufLinks = UFTLinkNds.EMPTY;
            notUfLinks = UFTLinkNds.EMPTY;
            this.doSplit(all);
        }
        private void    doSplit(UFTLinkNds fields)
        {
            int	s=fields.size();
            for (int i=0;i<s;++i)
            {
                UFTLinkNd  field=fields.get(i);
                if	(UFSHelpers.hasUFName(field))
                   ufLinks=ufLinks.add(field);
                else
                   notUfLinks=notUfLinks.add(field);
            }
        }
        public UFTLinkNds getAll()
        {
            return all;
        }
        public UFTLinkNds getUfLinks()
        {
            return ufLinks;
        } 
        public UFTLinkNds getNotUfLinks()
        {
            return notUfLinks;
        }  
        private UFTLinkNds ufLinks;
        private UFTLinkNds notUfLinks;
    }
    
    /// <summary>
    /// Field counterpart of LinksFun, filled from an AttrSpliter.
    /// </summary>
    public class AttrsFun
    {
        private readonly UFTFieldNds all;
        private readonly UFTFieldNds ufFields;
        private readonly UFTFieldNds notUfFields;
        public AttrsFun(UFTFieldNds all, UFTFieldNds ufFields, UFTFieldNds notUFFields) 
        {
            this.all = all;
            this.ufFields = ufFields;
            this.notUfFields = notUFFields;
        }
        public UFTFieldNds getAttrs(bool ufnFirst)
        {
            UFTFieldNds attrs= ufnFirst? ufFields.concat(notUfFields):all;
            return attrs;
        }
        public UFTFieldNds	getUfFields()
        {
            return ufFields;
        } 
        public UFTFieldNds	getNotUfFields()
        {
            return notUfFields;
        }  
    }
    
    /// <summary>
    /// Field counterpart of LinkSpliter, with the same one-pass split in the constructor.
    /// </summary>
    private class AttrSpliter 
    {
        private readonly UFTFieldNds all;
        public AttrSpliter(UFTFieldNds all) 
        {
            this.all = all;
            ufFields = UFTFieldNds.EMPTY;
            notUfFields = UFTFieldNds.EMPTY;
            this.doSplit(all);
        }
        private void    doSplit(UFTFieldNds fields)
        {
            int	s=fields.size();
            for (int i=0;i<s;++i)
            {
                UFTFieldNd  field=fields.get(i);
                if	(UFSHelpers.hasUFName(field))
                   ufFields=ufFields.add(field);
                else
                   notUfFields=notUfFields.add(field);
            }
        }
        public UFTFieldNds getAll()
        {
            return all;
        }
        public UFTFieldNds	getUfFields()
        {
            return ufFields;
        } 
        public UFTFieldNds	getNotUfFields()
        {
            return notUfFields;
        }  
        private UFTFieldNds ufFields;
        private UFTFieldNds notUfFields;
    }
    
    /// <summary>
    /// Splits the entities once here; the getters below return these stored lists without splitting
    /// again.
    /// </summary>
    public UFTPreparer(UFTEntityNds nds) 
    {
        EntitySpliter es=new EntitySpliter(nds);
        entities=es.getAll();
        ufEntities=es.getUFEntities();
        notUfEntities=es.getNotUFEntities();
    }
    /// <summary>
    /// Any user-defined link makes an entity count as UF, whatever its names. Otherwise the entity
    /// counts as UF when a field or a link has a UF name, and the first match returns true.
    /// </summary>
    private static bool hasUFChild(UFTEntityNd entity)
    {
        if (entity.getUserDefLinks().size() > 0)
             return true;
        UFTFieldNds fields=entity.getFields();
        for (int i=0,s=fields.size() ;i<s;i++)
            if (UFSHelpers.hasUFName(fields.get(i)))
                return true;
        UFTLinkNds links=entity.getLinks();
        for (int i=0,s=links.size() ;i<s;i++)
            if (UFSHelpers.hasUFName(links.get(i)))
                return true;
        return false;
     }
    private readonly UFTEntities entities;
    
    private class EntitySpliter
    {
        public EntitySpliter(UFTEntityNds nds) 
        {
            ufEnt=UFTEntities.EMPTY;
            notUfEnt=UFTEntities.EMPTY;
            all=UFTEntities.EMPTY;
            this.countEntities(nds);
        }
        private void    countEntities(UFTEntityNds nds)
        {
              UFTEntityNds.Entry[]	entries=nds.getAll();
              int	s=entries.Length;
              for (int i=0;i<s;i++)
              {
                  UFTEntityNds.Entry entry=entries[i];
                  // A null entry makes the preparer's constructor fail with the error from
                  // Err.err().
                  if	(entry == null)
                     throw Err.err();    			
                  UFTEntityNd	entity=entry.value;
                  // An entity goes to ufEnt when its own name or hasUFChild qualifies; otherwise
                  // it goes to notUfEnt.
                  if	(UFSHelpers.hasUFName(entity) || UFTPreparer.hasUFChild(entity))
                      ufEnt=ufEnt.add(entity);
                  else
                       notUfEnt=notUfEnt.add(entity);
                  // all receives every entity in entry order, whichever group the entity joined.
                  all=all.add(entity);
              }
         }
         public UFTEntities	getUFEntities()
         {
             return ufEnt;
         } 
         public UFTEntities	getNotUFEntities()
         {
             return notUfEnt;
         }  
         public UFTEntities	getAll()
         {
            return all;
         }  
         private UFTEntities ufEnt, notUfEnt, all;
     }     
     private readonly UFTEntities ufEntities, notUfEntities;
     public UFTEntities getUFSEntities()
     {
          return ufEntities;
     }
     public UFTEntities getNotUFSEntities()
     {
         return notUfEntities;
     }
     public UFTEntities getAllEntities(bool ufnFirst)
     {
          // Same ordering rule as LinksFun.getLinks: the UF entities come first, then the rest,
          // each group in entry order.
          UFTEntities allEnts= ufnFirst? ufEntities.concat(notUfEntities):entities;
          return allEnts;
     }
     /// <summary>
     /// Builds a new split on every call; nothing is cached between calls.
     /// </summary>
     public static AttrsFun	getAttrsFun(UFTFieldNds nds)
     {
           AttrSpliter	asp=new AttrSpliter(nds);
           AttrsFun tf=new AttrsFun(asp.getAll(),asp.getUfFields(), asp.getNotUfFields());
           return tf;
     }
     public static LinksFun	getLinksFun(UFTLinkNds nds)
     {
           LinkSpliter	asp=new LinkSpliter(nds);
           LinksFun tf=new LinksFun(asp.getAll(),asp.getUfLinks(), asp.getNotUfLinks());
           return tf;
     }
}
}
