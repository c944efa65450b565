/*
 * Looks up and upserts records by integer id in Towary, Pozycje, Faktury and Klienci collections.
 * Every lookup is a linear scan that returns the index of the first element whose getId matches,
 * or -1. The tryFindByKey overloads turn -1 into null, and getName turns a missing record into an
 * empty string. The add methods use the same scan to replace a matching element in place or append
 * a new one, and return whatever collection add or put gives back.
 */
using System;

using BrateTec.ds;

namespace BrateTec
{
	public class TypeHelper
	{
		/// <summary>
		/// An unknown key yields an empty string, not null.
		/// </summary>
		public static String getName( Towary prods, int key)
		{
      Towar prod = tryFindByKey( prods, key);
      if( prod == null)
				return "";
      
       return prod.getNazwa();
		}
    
    /// <summary>
    /// For example, if key 7 is absent, findProductIx gives -1 and this returns null.
    /// </summary>
    public static Towar tryFindByKey( Towary prods, int key)
    {
      int ix = findProductIx( prods, key);
      if( ix == -1)
        return null;
      
      return prods.get( ix);
    }
    
    public static Pozycja tryFindByKey( Pozycje poss, int key)
    {
      int ix = findPositionIx( poss, key);
      if( ix == -1)
        return null;
      
      return poss.get( ix);
    }
    
    public static Faktura tryFindByKey( Faktury invs, int key)
    {
      int ix = findInvoiceIx( invs, key);
      if( ix == -1)
        return null;
      
      return invs.get( ix);
    }

		/// <summary>
		/// With ids 3 and 5 stored, adding id 5 overwrites index 1, while id 8 is appended. This
		/// keeps ids unique if they were unique before.
		/// </summary>
		public static Towary addProduct( Towary prods, Towar p)
		{
			int ix = findProductIx( prods, p.getId());
			if( ix == -1)
				return prods.add( p);
			else
				return prods.put( ix, p);
		}
    
    public static Pozycje addPosition( Pozycje poss, Pozycja pos)
    {
      int ix = findPositionIx( poss, pos.getId());
      if( ix == -1)
        return poss.add( pos);
      else
        return poss.put( ix, pos);
    }
	
    public static Faktury addInvoice( Faktury invs, Faktura inv)
    {
      int ix = findInvoiceIx( invs, inv.getId());
      if( ix == -1)
        return invs.add( inv);
      else
        return invs.put( ix, inv);
    }

    /// <summary>
    /// When ids repeat, the first match wins, and later duplicates are never reached.
    /// </summary>
    public static int findInvoiceIx( Faktury invs, int id)
    {
      for( int i = 0; i < invs.size(); i++)
        if( invs.get( i).getId() == id)
          return i;
      
      return -1;
    }
    
    public static int findPositionIx( Pozycje poss, int id)
    {
      for( int i = 0; i < poss.size(); i++)
        if( poss.get( i).getId() == id)
          return i;
      
      return -1;
    }
    
		public static int findProductIx( Towary prods, int key)
		{
			int n = prods.size();
			for( int i = 0; i < n; i++)
			{
				Towar p = prods.get( i);
				if( p.getId() == key)
					return i;
			}
		
			return -1;
		}
    
    // klienci ------------------------------------------------
    
    public static String getName( Klienci clients, int key)
    {
      Klient cl = tryFindByKey( clients, key);
      if( cl == null)
        return "";
      
      return getName( cl);
    }
    
    /// <summary>
    /// Joins getNazwisko and getImie with a single space, and client must not be null.
    /// </summary>
    public static String getName( Klient client)
    {
      return client.getNazwisko() + " " + client.getImie();
    }
    
    public static Klient tryFindByKey( Klienci clients, int key)
    {
      int ix = findClientIx( clients, key);
      if( ix == -1)
        return null;
      
      return clients.get( ix);
    }

    /// <summary>
    /// Unlike the other find methods this one is private, so client indexes are reached only
    /// through tryFindByKey and addClient.
    /// </summary>
    private static int findClientIx( Klienci clients, int key)
    {
      int n = clients.size();
      for( int i = 0; i < n; i++)
      {
        Klient p = clients.get( i);
        if( p.getId() == key)
          return i;
      }

      return -1;
    }
    
    /// <summary>
    /// Performs the same upsert as addProduct, keyed by c.getId.
    /// </summary>
    public static Klienci addClient( Klienci clients, Klient c)
    {
      int ix = findClientIx( clients, c.getId());
      if( ix == -1)
        return clients.add( c);
      else
        return clients.put( ix, c);
    }
	}
}
