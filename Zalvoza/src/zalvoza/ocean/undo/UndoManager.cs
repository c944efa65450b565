/*
 * Wraps an Applier so that the documents it serves keep an undo history. Each UndoMMImpl is bound
 * to an ObjectLValue, reads the UndoDoc from it, and computes a new one through tryApplyMsg or
 * tryUndo. It then writes the result back, or null when the id is unknown or a message fails to
 * apply.
 */
using zalvoza.ocean.datatypes;
using zalvoza.ocean.io;

namespace zalvoza.ocean.undo
{
	public class UndoManager {
		public const int DEFAULT_MAX_MSGS_LEN = 50;
		private readonly Applier applier;
		private readonly int maxMsgsLen;

		private UndoManager(Applier applier, int maxMsgsLen) {
			this.applier = applier;
			this.maxMsgsLen = maxMsgsLen;
		}

		public static Applier createUndoMMApplier(Applier applier) {
			UndoManager m = new UndoManager(applier, DEFAULT_MAX_MSGS_LEN);
			return m.createUndoMMApplier();
		}

		private sealed class UndoMMImpl : UndoMM {
			public UndoMMImpl(UndoManager manager, ObjectLValue lvalue) { this.manager = manager; this.lvalue = lvalue; }
			private readonly UndoManager manager;
			private readonly ObjectLValue lvalue;
			private UndoDoc getDoc() { return UndoDoc.fromImm(lvalue.get());}
			private void setDoc(UndoDoc result) { lvalue.set(result == null ? null : result.toImm()); }
			public void invoke(zalvoza.ocean.datatypes.ImmPair invokeMsg, string id) {
				InvokeMsg m = InvokeMsg.fromPair(invokeMsg);
				setDoc(manager.tryApplyMsg(getDoc(), id, m));
			}
			public void undo(string id) {
				setDoc(manager.tryUndo(getDoc(), id));
			}
		}


		private sealed class UndoMMFactory : MMFactory {
			private readonly UndoManager manager;
			public UndoMMFactory(UndoManager manager) { this.manager = manager; }
			public override object createMM(ObjectLValue lvalue) { return new UndoMMImpl(manager, lvalue); }
			public override java.lang.Class getMMInterface() { return java.lang.Class.FromType(typeof(UndoMM)); }
		}
		private MMFactory createUndoMMFactory() { return new UndoMMFactory(this); }
		private Applier createUndoMMApplier() {
			return new Applier(createUndoMMFactory());
		}

		/// <summary>
		/// Applies the message to the current model with the wrapped applier and appends it. Past
		/// maxMsgsLen the oldest message is applied to oldModel and dropped, e.g. on the 51st
		/// message under the default 50, so that message can no longer be undone.
		/// </summary>
		private UndoDoc tryApplyMsg(UndoDoc doc, string msgId, InvokeMsg invokeMsg) {
			UndoMsg undoMsg = new UndoMsg(invokeMsg, msgId);
			ImmObj newModel = undoMsg.tryApply(doc.model, applier);
			if (newModel == null) return null;
			ImmArray newMsgs = doc.msgs.add(undoMsg.toImm());
			ImmObj newOldModel = doc.oldModel;
			if (newMsgs.size() > maxMsgsLen) {
				UndoMsg m = UndoMsg.fromImm(newMsgs.get(0));
				newOldModel = m.tryApply(newOldModel, applier);
				newMsgs = newMsgs.remove(0);
			}
			return new UndoDoc(newModel, newOldModel, newMsgs);
		}

		/// <summary>
		/// Undoes one message anywhere in the history: it is removed and the rest are replayed on
		/// oldModel in order, e.g. undoing b from [a, b, c] applies a then c. If any message fails
		/// to replay, the whole undo yields null.
		/// </summary>
		private UndoDoc tryUndo(UndoDoc doc, string id) {
			ImmArray onlyBefore = doc.msgs;
			java.lang.Integer idx = doc.getUndoMsgIdx(id);
			if (idx == null) return null;
			onlyBefore = doc.msgs.remove(idx.intValue());
			return tryReApply(doc.oldModel, onlyBefore);
		}
		private UndoDoc tryReApply(ImmObj oldModel, ImmArray msgs) {
			ImmObj cur = oldModel;
			for (int i = 0, l = msgs.size(); i < l; i++) {
				UndoMsg msg = UndoMsg.fromImm(msgs.get(i));
				ImmObj curNext = msg.tryApply(cur, applier);
				if (curNext == null) return null;
				cur = curNext;
			}
			return new UndoDoc(cur, oldModel, msgs);
		}
	}
}
