/*
 * Holds an undoable document: model is the current state, oldModel the state before the kept
 * messages, and msgs their serialized UndoMsg list in applied order. UndoManager maintains these
 * so that replaying msgs on oldModel yields model. toImm and fromImm store them as a three-element
 * array in that order.
 */
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.undo
{
	public class UndoDoc {
		public readonly zalvoza.ocean.datatypes.ImmObj model;
		public readonly zalvoza.ocean.datatypes.ImmObj oldModel;
		public readonly zalvoza.ocean.datatypes.ImmArray msgs;
		public UndoDoc(ImmObj model, ImmObj oldModel, ImmArray msgs) {
			this.model = model;
			this.oldModel = oldModel;
			this.msgs = msgs;
		}
		public virtual ImmObj getModel() {
			return model;
		}

		public static UndoDoc fromModel(ImmObj model) {
			return new UndoDoc(model, model, ImmArray.ZERO);
		}

		public virtual ImmObj toImm() {
			return ImmArray.ZERO.add(model).add(oldModel).add(msgs);
		}

		public static UndoDoc fromImm(ImmObj obj) {
			ImmArray a = obj.asArray();
			return new UndoDoc(a.get(0), a.get(1), a.get(2).asArray());
		}

		public override string ToString() {
			return "UndoDoc[model=" + model + " oldModel=" + oldModel + " msgs=" + msgs + "]";
		}

		/// <summary>
		/// Linear scan that returns the index of the first message with this id, or null.
		/// </summary>
		public virtual java.lang.Integer getUndoMsgIdx(string id) {
			for (int i = 0, l = msgs.size(); i < l; i++) {
				UndoMsg m = UndoMsg.fromImm(msgs.get(i));
				if (m.id.Equals(id))
					return new java.lang.Integer(i);
			}
			return null;
		}
		public virtual UndoMsg getUndoMsg(string id) {
			return UndoMsg.fromImm(msgs.get(getUndoMsgIdx(id).intValue()));
		}
		/// <summary>
		/// Collects each message id as a key with a null value.
		/// </summary>
		public virtual ImmCol getAllIDs() {
			ImmCol cl = ImmCol.ZERO;
			for (int i = 0, l = msgs.size(); i < l; i++) {
				UndoMsg m = UndoMsg.fromImm(msgs.get(i));
				cl = cl.add(m.id, null);
			}
			return cl;
		}
	}
}
