namespace elmevio.ui.appLogic.portal.common.types {
    using System;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;

    /// <summary> Immutable list of linkitems.  </summary>
    public class LinkItems : schema.runtime.datatypes.ImmObject {
        private LinkItems(ObjectArray arr) {
            this.arr = arr;
        }

        public LinkItems() : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// No operation changes a list, so this single instance can serve wherever an empty list is
        /// needed.
        /// </summary>
        public static readonly LinkItems EMPTY = new LinkItems();

        private readonly ObjectArray arr;

        public virtual bool eq(LinkItems obj) {
            return (arr.Equals(obj.arr));
        }

        public override bool Equals(object obj) {
            return (obj is LinkItems) && eq((LinkItems)obj);
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary> Returns a new list that is result of adding the new element to the end of this list.   </summary>
        public virtual LinkItems add(LinkItem elem) {
            // Null elements are refused here and in put and insert, so get only returns elements
            // that passed this check.
            SchemaException.ensure(elem != null);
            return new LinkItems(arr.add(elem));
        }

        /// <summary> Returns a new list that is result of putting the new element at given position, replacing the original element at the position. </summary>
        public virtual LinkItems put(int i, LinkItem elem) {
            SchemaException.ensure(elem != null);
            return new LinkItems(arr.put(i, elem));
        }

        /// <summary> Returns a new list that is result of inserting the element into the list at the given position. </summary>
        public virtual LinkItems insert(int pos, LinkItem elem) {
            SchemaException.ensure(elem != null);
            return new LinkItems(arr.insert(pos, elem));
        }

        /// <summary> Returns a new list that is result of removing the element from the list at the given position.   </summary>
        public virtual LinkItems remove(int index) {
            // Like move, returns a new list and leaves this one unchanged.
            return new LinkItems(arr.remove(index));
        }

        /// <summary> Returns a new list that is result of moving the item at the position 'oldpos' into position 'newpos'. </summary>
        public virtual LinkItems move(int oldpos, int newpos) {
            return new LinkItems(arr.move(oldpos, newpos));
        }

        /// <summary> Returns a new list that is result of concatenating the given list to the end of this list.   </summary>
        public virtual LinkItems concat(LinkItems obj) {
            // An empty argument returns this same instance. Otherwise the elements are appended in
            // order, making one intermediate list per element.
            LinkItems r = this;
            for (int i = 0; i < obj.size(); i++) {
                r = r.add(obj.get(i));
            }
            return r;
        }

        /// <summary> Returns the element at the index position.  </summary>
        public virtual LinkItem get(int ix) {
            LinkItem element = (LinkItem)arr.get(ix);
            LinkItem result = element;
            return result;
        }

        /// <summary> Returns the index of the first element which is Equal to the given element, or -1 if not found.  </summary>
        public virtual int find(LinkItem elem) {
            return (int)arr.find(elem);
        }

        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            // The separator goes only between elements: two items print as [{...}, {...}] and an
            // empty list as [].
            for (int i = 0; i < size(); i++) {
                sb.Append(get(i));
                if (i < size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            // Not cached, unlike the item types. Equality and hash both come from the backing
            // array.
            return arr.GetHashCode();
        }

        new public virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
