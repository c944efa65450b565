/*
 * Builds a check-box Action over a Boolean model and its setter, with no image and no shortcut.
 * The action's selected state is the getter mapped to a BoolOption. Running the action writes the
 * negation of the current value through the setter.
 */
namespace elmevio.ui.appLogic.comps {

/*internal*/ public class CheckBoxHelper {

    public static elmevio.ui.compLib.@base.Action getCheckBoxAction(ocean.models.Model getter, ocean.common.ArgProc setter, ocean.models.Model label, ocean.models.Model enabled) {
        ocean.models.Model selected = new ocean.models.FilterModel(getter, new SelectedFilter());
        ocean.common.Proc action = new ToggleProc(getter, setter);
        return new elmevio.ui.compLib.@base.Action(action, elmevio.ui.framework.types.ImageOption.createNone(), elmevio.ui.compLib.types.Shortcut.createNone(), label, enabled, selected);
    }

    /*internal*/ public class SelectedFilter : ocean.models.Filter {
        /// <summary>
        /// The input must be a java.lang.Boolean. It maps only to true or false, never to none.
        /// </summary>
        public virtual object filter(object o) {
            java.lang.Boolean b = (java.lang.Boolean)o;
            object retVal;
            if (b.booleanValue())
                retVal = elmevio.ui.framework.types.BoolOption.createTrue();
            else
                retVal = elmevio.ui.framework.types.BoolOption.createFalse();
            return retVal;
        }
    }

    /*internal*/ public class ToggleProc : ocean.common.Proc {
        /*internal*/ public readonly ocean.models.Model getter;
        /*internal*/ public readonly ocean.common.ArgProc setter;
        public ToggleProc(ocean.models.Model getter, ocean.common.ArgProc setter) {
            this.getter = getter;
            this.setter = setter;
        }
        /// <summary>
        /// The value is read at run time, so a getter holding true leads to setter(FALSE). The
        /// model changes only if the setter updates it.
        /// </summary>
        public virtual void run() {
            if (((java.lang.Boolean)this.getter.get()).booleanValue())
                this.setter.run(java.lang.Boolean.FALSE);
            else
                this.setter.run(java.lang.Boolean.TRUE);
        }
    }

}

}
