/*
 * Shows the state of the current expression in the status bar. When there is no expression info or
 * no error it shows nothing; otherwise it shows an error description. ExprChangedProc runs once in
 * the constructor and again whenever the expression model or the language model changes. Both
 * listeners queue on one shared monitor, so the text is rebuilt after a language change. Error
 * texts include user-function names taken from the logic model. dispose removes both listeners.
 */
using ocean.common;
using ocean.models;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using elmevio.ui.lang;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.helpers;

namespace elmevio.ui.appLogic.updaters
{
    public class ExpressionUpdater : Disposable
    {
        private readonly Model exprM;
        private readonly Model langM;
        private readonly Model logicM;
        private readonly Proc exprChng;
        private readonly Dictionary dict;
        private readonly MultiDisposer disposer;
        private readonly StatusBarInformationInstance info;
        private readonly Monitor @lock;

        public ExpressionUpdater(Model exprM, Model logicM, StatusBarInformationInstance info, Dictionary dict, Model langM)
        {
            @lock = new Monitor();
            this.info = info;
            this.dict = dict;
            this.exprM = exprM;
            this.langM = langM;
            this.logicM = logicM;
            disposer = new MultiDisposer();
            exprChng = doExprChangedProc();
            disposer.add(exprM.addListener(new ProcQueue(@lock), exprChng));
            disposer.add(langM.addListener(new ProcQueue(@lock), exprChng));
            // The first run happens directly on the constructing thread, so the status bar matches
            // the current expression before any change arrives.
            exprChng.run();
        }

        /// <summary>
        /// Casts the logic model's value to ExtLogic and enhances the names of its user functions
        /// for use in error descriptions.
        /// </summary>
        private UFNames getUFNames()
        {
            return UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());
        }

        private Proc doExprChangedProc()
        {
            return new ExprChangedProc(this);
        }

        /// <summary>
        /// Formats a listing error as caption, space, listing, then the description in parentheses;
        /// for example, listing "x+1" gives the caption followed by " x+1 (" plus the description
        /// and ")".
        /// </summary>
        private string getListingErrDescr(ListingError lerr)
        {
            string descr = ExprErrorHelper.getDescr(lerr.getError(), getUFNames(), dict);
            string listing = lerr.getListing();
            StringBuild sb = new StringBuild();
            sb.append(str(dict.getExprErrorErrorEnity()));
            sb.append(' ');
            sb.append(listing);
            sb.append(" (");
            sb.append(descr);
            sb.append(')');
            return sb.dispose();
        }

        private static string str(Model model)
        {
            return (string)model.get();
        }

        public virtual void dispose()
        {
            disposer.dispose();
        }

        public class ExprChangedProc : Proc
        {
            private ExpressionUpdater owner;

            public ExprChangedProc(ExpressionUpdater owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // An option that is neither none nor expression info throws, as does an error kind
                // that is neither an expression error nor a listing error.
                ExprInfoOption option = (ExprInfoOption)owner.exprM.get();
                if (option.isNone())
                {
                    owner.info.showNone();
                }
                else if (option.isExprInfo())
                {
                    ExprErrorKind error = option.asExprInfo().tryGetError();
                    if (error == null)
                    {
                        owner.info.showNone();
                    }
                    else if (error.isExpr())
                    {
                        DataErrorInfo errorInfo = error.asExpr();
                        owner.info.showError(ExprErrorHelper.getDescr(errorInfo, owner.getUFNames(), owner.dict));
                    }
                    else if (error.isListing())
                    {
                        string descr = owner.getListingErrDescr(error.asListing());
                        owner.info.showError(descr);
                    }
                    else
                    {
                        throw Err.errM(error);
                    }
                }
                else
                {
                    throw Err.errM(option);
                }
            }
        }
    }
}
