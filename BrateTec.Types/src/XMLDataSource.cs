/*
 * Holds an immutable root record of three collections, Klienci, Faktury and Towary, tied to the
 * datasource schema, and gives it both a read path and a field-by-field build path. For reading,
 * schemaIsStruct and schemaStructTrav expose the three fields by index 0, 1 and 2 through
 * DataSourceTraverser. For building, Constr is driven through its untyped adapter: each
 * nextFieldConstr call first disposes the sub-constructor opened by the previous call into its
 * stored value, then opens the constructor for the next field in order. done disposes the last
 * sub-constructor and marks the build finished, and only after that does Constr.dispose produce
 * the XMLDataSource. The counter next and the ConstrOrNull/Val fields are state shared by the
 * adapter and its owner, and the fixed call order drives them.
 */
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.types;
using schema.runtime.err;
using System;
using System.Text;

namespace BrateTec {
    namespace ds {
        public class XMLDataSource: SchemaTraverser, ImmObject {
            /// <summary>
            /// No null checks here. create, the setters and Constr.dispose (through create) check
            /// first.
            /// </summary>
            private XMLDataSource(Klienci klienci,Faktury faktury,Towary towary) {
                hash = 0;
                
                this.klienci = klienci;
                
                this.faktury = faktury;
                
                this.towary = towary;
                
            }
            
            /// <summary>
            /// The schema descriptor is taken from MetaSchemaDatasource rather than defined here.
            /// </summary>
            public static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;
            
            /// <summary>
            /// All three collections are required. An empty collection is still a non-null value
            /// and passes.
            /// </summary>
            public static XMLDataSource create(Klienci klienci,Faktury faktury,Towary towary) {
                SchemaException.ensure(klienci != null);
                
                SchemaException.ensure(faktury != null);
                
                SchemaException.ensure(towary != null);
                
                return new XMLDataSource(klienci,faktury,towary);
            }
            
            private readonly Klienci klienci;
            
            public virtual Klienci getKlienci() {
                return klienci;
            }
            
            private readonly Faktury faktury;
            
            public virtual Faktury getFaktury() {
                return faktury;
            }
            
            private readonly Towary towary;
            
            public virtual Towary getTowary() {
                return towary;
            }
            
            /// <summary>
            /// Each setter copies the other two fields and checks only the replaced one.
            /// </summary>
            public virtual XMLDataSource setKlienci(Klienci klienci) {
                SchemaException.ensure(klienci != null);
                
                return new XMLDataSource(klienci, faktury, towary);
            }
            
            public virtual XMLDataSource setFaktury(Faktury faktury) {
                SchemaException.ensure(faktury != null);
                
                return new XMLDataSource(klienci, faktury, towary);
            }
            
            public virtual XMLDataSource setTowary(Towary towary) {
                SchemaException.ensure(towary != null);
                
                return new XMLDataSource(klienci, faktury, towary);
            }
            
            public override bool Equals(Object obj) {
                return obj is XMLDataSource && eq((XMLDataSource) obj);
            }
            
            /// <summary>
            /// Compares klienci, then faktury, then towary, each with its own eq, and stops at the
            /// first mismatch.
            /// </summary>
            public virtual bool eq(XMLDataSource obj) {
                if(obj == null) {
                    return false;
                }
                if(this == obj) {
                    return true;
                }
                return eqKlienci(this,obj) && eqFaktury(this,obj) && eqTowary(this,obj);
            }
            
            private static bool eqKlienci(XMLDataSource o1,XMLDataSource o2) {
                Klienci v1 = o1.getKlienci();
                
                Klienci v2 = o2.getKlienci();
                
                return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
            }
            
            private static bool eqFaktury(XMLDataSource o1,XMLDataSource o2) {
                Faktury v1 = o1.getFaktury();
                
                Faktury v2 = o2.getFaktury();
                
                return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
            }
            
            private static bool eqTowary(XMLDataSource o1,XMLDataSource o2) {
                Towary v1 = o1.getTowary();
                
                Towary v2 = o2.getTowary();
                
                return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
            }
            
            /// <summary>
            /// Produces {klienci=…, faktury=…, towary=…} using each collection's ToString.
            /// </summary>
            public override String ToString() {
                return new StringBuilder().Append("{").Append("klienci=").Append(getKlienci()).Append(", ").Append("faktury=").Append(getFaktury()).Append(", ").Append("towary=").Append(getTowary()).Append("}").ToString();
            }
            
            public const String TYPE_NAME = "XMLDataSource";
            
            private const int TYPE_HASH = 1141392316;
            
            private int hash = 0;
            
            /// <summary>
            /// Offsets and XORs the three field hashes into TYPE_HASH. A result of 0 is stored as
            /// TYPE_HASH so the zero sentinel keeps meaning "not computed".
            /// </summary>
            public override int GetHashCode() {
                if(hash == 0) {
                    int h = TYPE_HASH;
                    
                    h ^= klienci.GetHashCode() + 1261977255;
                    
                    h ^= faktury.GetHashCode() + 806806600;
                    
                    h ^= towary.GetHashCode() + 2102670556;
                    
                    hash = h == 0?TYPE_HASH:h;
                }
                return hash;
            }
            
            /// <summary>
            /// Marks this value as a struct. schemaStructTrav supplies the traverser for its
            /// fields.
            /// </summary>
            public override bool schemaIsStruct() {
                return true;
            }
            
            public override StructTraverser schemaStructTrav() {
                return new XMLDataSource.DataSourceTraverser(this);
            }
            
            /// <summary>
            /// Returns a fresh builder each time. A builder's done can succeed only once.
            /// </summary>
            public static XMLDataSource.Constr constructor() {
                return new XMLDataSource.Constr();
            }
            
            public class Constr {
                /// <summary>
                /// next is the index of the field whose constructor is opened next, so next - 1 is
                /// the field whose sub-constructor may still be open.
                /// </summary>
                private int next;
                private bool isDone;
                /// <summary>
                /// Each of these is non-null only between the nextFieldConstr call that opens it
                /// and the disposePrevious call that finishes it.
                /// </summary>
                private Klienci.Constr klienciConstrOrNull;
                private Faktury.Constr fakturyConstrOrNull;
                private Towary.Constr towaryConstrOrNull;
                /// <summary>
                /// These are filled as each sub-constructor is disposed and are read only by
                /// dispose.
                /// </summary>
                private Klienci klienciVal;
                private Faktury fakturyVal;
                private Towary towaryVal;
                
                public Constr() {
                    next = 0;
                    isDone = false;
                    
                    klienciConstrOrNull = null;
                    
                    fakturyConstrOrNull = null;
                    
                    towaryConstrOrNull = null;
                    
                }
                
                /// <summary>
                /// Each call creates a new adapter, but all adapters share this builder's state.
                /// </summary>
                public virtual UntypedConstr asUntyped() {
                    return new XMLDataSource.Constr.ConstrAdapter(this);
                }
                
                /// <summary>
                /// Requires done() to have run. The three values then go through create, which
                /// checks them against null again.
                /// </summary>
                public virtual XMLDataSource dispose() {
                    SchemaException.ensure(isDone);
                    
                    return XMLDataSource.create(klienciVal,fakturyVal,towaryVal);
                }
                
                public class ConstrAdapter: StructConstr {
                    private XMLDataSource.Constr owner;
                    
                    public ConstrAdapter(XMLDataSource.Constr owner) {
                        this.owner = owner;
                    }
                    
                    /// <summary>
                    /// Finishes the sub-constructor opened by the latest nextFieldConstr, chosen by
                    /// next - 1. Case -1 means nothing has been opened yet. Example: after two
                    /// nextFieldConstr calls next is 2, so case 1 disposes the faktury constructor
                    /// into fakturyVal and clears it, so a later pass at the same index would find
                    /// null.
                    /// </summary>
                    private void disposePrevious() {
                        switch(owner.next - 1) {
                          case -1: {
                            break;
                          }
                          case 0: {
                            SchemaException.errN(owner.klienciConstrOrNull);
                            owner.klienciVal = owner.klienciConstrOrNull.dispose();
                            owner.klienciConstrOrNull = null;
                            break;
                          }
                          case 1: {
                            SchemaException.errN(owner.fakturyConstrOrNull);
                            owner.fakturyVal = owner.fakturyConstrOrNull.dispose();
                            owner.fakturyConstrOrNull = null;
                            break;
                          }
                          case 2: {
                            SchemaException.errN(owner.towaryConstrOrNull);
                            owner.towaryVal = owner.towaryConstrOrNull.dispose();
                            owner.towaryConstrOrNull = null;
                            break;
                          }
                          default: {
                            throw SchemaException.err();
                          }
                        }
                    }
                    
                    /// <summary>
                    /// The previous field is disposed before the next one opens. The switch uses
                    /// next's old value and then increments it. Example: on the first call next
                    /// goes from 0 to 1, disposePrevious does nothing, and the Klienci constructor
                    /// is returned. A fourth call disposes towary and then reaches default.
                    /// </summary>
                    public override UntypedConstr nextFieldConstr() {
                        disposePrevious();
                        
                        switch(owner.next++) {
                          case 0: {
                            owner.klienciConstrOrNull = Klienci.constructor();
                            return owner.klienciConstrOrNull.asUntyped();
                          }
                          case 1: {
                            owner.fakturyConstrOrNull = Faktury.constructor();
                            return owner.fakturyConstrOrNull.asUntyped();
                          }
                          case 2: {
                            owner.towaryConstrOrNull = Towary.constructor();
                            return owner.towaryConstrOrNull.asUntyped();
                          }
                          default: {
                            throw SchemaException.err();
                          }
                        }
                    }
                    
                    /// <summary>
                    /// Every field is required, so skipping still advances next but always ends in
                    /// SchemaException.err.
                    /// </summary>
                    public override void skipNextOptField() {
                        disposePrevious();
                        
                        owner.next++;
                        throw SchemaException.err();
                    }
                    
                    /// <summary>
                    /// No field has a default value, which matches isDefault always returning
                    /// false.
                    /// </summary>
                    public override void skipNextDefField() {
                        throw SchemaException.err();
                    }
                    
                    /// <summary>
                    /// Allowed once, and only after exactly three fields have been opened. With
                    /// next at 3, disposePrevious takes case 2 and stores towaryVal before isDone
                    /// is set.
                    /// </summary>
                    public override void done() {
                        SchemaException.ensure(!owner.isDone);
                        SchemaException.ensure(owner.next == 3);
                        disposePrevious();
                        owner.isDone = true;
                    }
                }
            }
            
            /// <summary>
            /// Read-side view whose field indices match the order Constr uses: 0 klienci, 1
            /// faktury, 2 towary.
            /// </summary>
            public sealed class DataSourceTraverser: StructTraverser {
                private XMLDataSource tp;
                
                public DataSourceTraverser(XMLDataSource tp) {
                    this.tp = tp;
                }
                
                /// <summary>
                /// Returns the stored collection itself as a SchemaTraverser. Any index outside 0
                /// to 2 reaches SchemaException.err.
                /// </summary>
                public override SchemaTraverser tryGetField(int fieldIndex) {
                    switch(fieldIndex) {
                      case 0: {
                        return tp.getKlienci();
                      }
                      case 1: {
                        return tp.getFaktury();
                      }
                      case 2: {
                        return tp.getTowary();
                      }
                      default: {
                        throw SchemaException.err();
                      }
                    }
                }
                
                /// <summary>
                /// Every field is reported as non-default, whatever its index or contents.
                /// </summary>
                public override bool isDefault(int fieldIndex) {
                    return false;
                }
            }
        }
    }
}
