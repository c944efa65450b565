/*
 * Represents a message-box outcome as one of six shared immutable instances, told apart only by an
 * integer variant from 0 to 5. Callers get values through the create methods, which return the
 * same cached object for each case, and test them with the is methods. The private constructor
 * means no other instances can be built. Equality, hashing and text are all derived from the
 * variant, so two values of the same case are equal both by reference and by eq.
 */
using com.ms.vjsharp.cor;
namespace elmevio.ui.appLogic.dialogs {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MsgBoxResult : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// XORed into every hash that GetHashCode returns for this type.
        /// </summary>
        private const int TYPE_HASH = 513612647;
        /// <summary>
        /// One instance per case is built when the type loads; these variant numbers are the ones
        /// the is methods and ToString test for.
        /// </summary>
        private static readonly MsgBoxResult CONST_OK = new MsgBoxResult(0);
        private static readonly MsgBoxResult CONST_CANCEL = new MsgBoxResult(1);
        private static readonly MsgBoxResult CONST_YES = new MsgBoxResult(2);
        private static readonly MsgBoxResult CONST_NO = new MsgBoxResult(3);
        private static readonly MsgBoxResult CONST_APPLY = new MsgBoxResult(4);
        private static readonly MsgBoxResult CONST_DIALOGCANCEL = new MsgBoxResult(5);
        /// <summary>
        /// Set once at construction; 0 through 5 stand for OK, CANCEL, YES, NO, APPLY and
        /// dialogCancel, in that order.
        /// </summary>
        private readonly int variant;
        
        private MsgBoxResult(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// Returns the shared instance, not a new object, so repeated calls give the same
        /// reference.
        /// </summary>
        public static MsgBoxResult createOK() {
            return CONST_OK;
        }
        
        public static MsgBoxResult createCANCEL() {
            return CONST_CANCEL;
        }
        
        public static MsgBoxResult createYES() {
            return CONST_YES;
        }
        
        public static MsgBoxResult createNO() {
            return CONST_NO;
        }
        
        public static MsgBoxResult createAPPLY() {
            return CONST_APPLY;
        }
        
        public static MsgBoxResult createDialogCancel() {
            return CONST_DIALOGCANCEL;
        }
        
        /// <summary>
        /// Tests the cases in declaration order and does nothing for any of them; its only effect
        /// is to throw through Err.errM when the variant is outside 0 to 5.
        /// </summary>
        public virtual void match() {
            if (isOK()) {
            }
            else {
                if (isCANCEL()) {
                }
                else {
                    if (isYES()) {
                    }
                    else {
                        if (isNO()) {
                        }
                        else {
                            if (isAPPLY()) {
                            }
                            else {
                                if (isDialogCancel()) {
                                }
                                else {
                                    throw ocean.common.Err.errM(this);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        public virtual bool isOK() {
            return variant == 0;
        }
        
        public virtual bool isCANCEL() {
            return variant == 1;
        }
        
        public virtual bool isYES() {
            return variant == 2;
        }
        
        public virtual bool isNO() {
            return variant == 3;
        }
        
        public virtual bool isAPPLY() {
            return variant == 4;
        }
        
        public virtual bool isDialogCancel() {
            return variant == 5;
        }
        
        /// <summary>
        /// The last case is written as dialogCancel in mixed case, while the other names are upper
        /// case; an unknown variant throws SchemaException.
        /// </summary>
        public override System.String ToString() {
            if (isOK()) {
                return "OK";
            }
            else {
                if (isCANCEL()) {
                    return "CANCEL";
                }
                else {
                    if (isYES()) {
                        return "YES";
                    }
                    else {
                        if (isNO()) {
                            return "NO";
                        }
                        else {
                            if (isAPPLY()) {
                                return "APPLY";
                            }
                            else {
                                if (isDialogCancel()) {
                                    return "dialogCancel";
                                }
                                else {
                                    throw schema.runtime.err.SchemaException.err();
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Compares variants only, so null gives false and any two values of the same case are
        /// equal.
        /// </summary>
        public virtual bool eq(MsgBoxResult obj) {
            if (obj == null) {
                return false;
            }
            else {
                return variant == obj.variant;
            }
        }
        
        /// <summary>
        /// Returns false for null or any other type, because the is test fails before eq is
        /// reached.
        /// </summary>
        public override bool Equals(System.Object obj) {
            return ((obj is MsgBoxResult) && eq(((MsgBoxResult)(obj))));
        }
        
        /// <summary>
        /// Example: OK (variant 0) gives 0 * -79 + 1601 = 1601, and YES (variant 2) gives 2 * -77 +
        /// 1601 = 1447; each is then XORed with TYPE_HASH. The result is computed on every call and
        /// not cached.
        /// </summary>
        public override int GetHashCode() {
            return ((variant * (variant - 79)) + 1601) ^ TYPE_HASH;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone before returning a shallow copy from the base MemberwiseClone;
        /// the attributes list CloneNotSupportedException as a possible exception.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
