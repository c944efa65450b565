using elmevio.odl.intf.types.query;
using System;
using schema.runtime.err;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;


namespace elmevio.ui.appLogic.helpers.types
{
    /// <summary>
    /// Either dialog parameter values (variant 0) or an error message (variant 1). Both variants
    /// carry a payload.
    /// </summary>
    public class DialogParamValuesOrError : schema.runtime.datatypes.ImmObject
    {
        private readonly int variant;
        private readonly object value;

        private const int TYPE_HASH = 1111923294;
        private int hash = 0;

        public static DialogParamValuesOrError createValues(elmevio.odl.intf.types.query.DialogParamValues value)
        {
            return new DialogParamValuesOrError(0, value);
        }

        /// <summary>
        /// The message may be empty but not null; the constructor rejects null.
        /// </summary>
        public static DialogParamValuesOrError createError(string value)
        {
            return new DialogParamValuesOrError(1, value);
        }

        private DialogParamValuesOrError(int variant, object value)
        {
            // This is the only constructor, so every instance holds a non-null value.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <returns>
        ///  true if this is a value created with createValues(), false otherwise.
        /// </returns>
        public virtual bool isValues()
        {
            return (variant == 0 ? true : false);
        }

        /// <returns>
        /// the argument that was used when creating this DialogParamValuesOrError value using createValues(). 
        /// @throw SchemaException if the variant is something other than createValues().
        /// </returns>
        public virtual elmevio.odl.intf.types.query.DialogParamValues asValues()
        {
            // Check isValues first. On an error result this throws SchemaException rather than
            // returning the message.
            SchemaException.ensure(isValues());
            return (elmevio.odl.intf.types.query.DialogParamValues)value;
        }

        /// <returns>
        ///  true if this is a value created with createError(), false otherwise.
        /// </returns>
        public virtual bool isError()
        {
            return (variant == 1 ? true : false);
        }

        /// <returns>
        /// the argument that was used when creating this DialogParamValuesOrError value using createError(). 
        /// @throw SchemaException if the variant is something other than createError().
        /// </returns>
        public virtual string asError()
        {
            SchemaException.ensure(isError());
            return (string)value;
        }

        public virtual void match()
        {
            if (isValues())
            {
            }
            else if (isError())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isValues())
            {
                this.asValues();
            }
            else if (isError())
            {
                this.asError();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Prints values(...) or error(...) using the payload's text.
        /// </summary>
        public override string ToString()
        {
            if (this.isValues())
            {
                return "values(" + this.asValues() + ")";
            }
            else if (this.isError())
            {
                return "error(" + this.asError() + ")";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        /// <returns>
        /// <code>true</code> if this object is equal to the given object
        /// </returns>
        /// <param name="obj">an object to be tested for being equal to this object</param>
        /// <remarks>
        /// <p>
        /// A immutable class is equal to the given object if the
        /// given object holds the same properties.
        /// </p>
        /// <p>
        /// This method will return false if the given object is
        /// <code>null</code> or the given object is not <i>compatible</i>
        /// with this one.
        /// </p>
        /// </remarks>
        public virtual bool eq(elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Values compare with DialogParamValues.Equals and messages by string content. A
            // values result and an error result are never equal, because the variants differ.
            if (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return (obj is elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError && eq((elmevio.ui.appLogic.helpers.types.DialogParamValuesOrError)obj) ? true : false);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Values gives 1601 ^ payload hash, and error gives 1523 ^ the J# hash of the
                // message. A zero result is cached as TYPE_HASH.
                int hash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object obj = value;
                    hash ^= (obj is string ? StringImpl.hashCode((string)obj) : obj.GetHashCode());
                }
                else
                {
                    hash ^= TYPE_HASH;
                }
                this.hash = (hash != 0 ? hash : TYPE_HASH);
            }
            return hash;
        }
    }
}
