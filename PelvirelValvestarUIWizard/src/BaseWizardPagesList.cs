/*
 * Supplies the default page catalogue and navigation for a wizard host. Pages are identified by
 * type names and created fresh by reflection on every lookup, while GetFirstPage and GetFinishPage
 * return built-in pages. DoCommand gives a registered page command handler first claim on a
 * command. Otherwise it looks up the destination in the transition table and assigns a new page
 * instance to the host's CurrentPage, which drives the host's page switch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Resources;
using System.Reflection;

namespace Pelvirel.Valvestar.UI.Wizard
{
    public class BaseWizardPagesList : IWizardPagesList
    {
        /// <summary>
        /// Command ids shared with the host, which uses the same strings as keys in its Actions
        /// table and as the commands it passes to DoCommand.
        /// </summary>
        public static readonly string CommandText_Next = "Command_Next";
        public static readonly string CommandText_Prev = "Command_Prev";
        public static readonly string CommandText_Finish = "Command_Finish";
        public static readonly string CommandText_AdditInfo = "Command_AdditInfo";
        public static readonly string CommandText_AdditProp = "Command_AdditProp";
        public static readonly string CommandText_Warnings = "Command_Warnings";

        private readonly BaseWizardTransition _Transition;
        private readonly BaseWizardPageCommandHandlers _PageCommandHandlers;
        private IWizardResourceManager _resourceManager;

        private readonly System.Collections.Hashtable ht = new System.Collections.Hashtable();

        public BaseWizardPagesList()
        {
            _Transition = new BaseWizardTransition();
            _PageCommandHandlers = new BaseWizardPageCommandHandlers();
            _resourceManager = new BaseWizardResourceManager();
            // Registers the wizard's own string resources from this assembly under the base name
            // Pelvirel.Valvestar.UI.Wizard.Resources.
            resourceManager.AddResourceManager(new ResourceManager("Pelvirel.Valvestar.UI.Wizard.Resources",
                                                                   typeof (BaseWizardResourceManager).Assembly));
        }

        public IWizardTransition Transition
        {
            [DebuggerStepThrough]
            get { return _Transition; }
        }

        public BaseWizardPageCommandHandlers PageCommandHandlers
        {
            [DebuggerStepThrough]
            get { return _PageCommandHandlers; }
        }

        public IWizardResourceManager resourceManager
        {
            [DebuggerStepThrough]
            get { return _resourceManager; }
            [DebuggerStepThrough]
            set { _resourceManager = value; }
        }

        /// <summary>
        /// The id is an assembly-qualified type name, trimmed and resolved ignoring case. An
        /// unknown type throws, the type needs a public parameterless constructor, and a type that
        /// does not implement IWizardPage fails the cast. Each call returns a new instance.
        /// </summary>
        public virtual IWizardPage GetPageById(string pageId)
        {
            IWizardPage p;
            string assemblyQualifiedName = pageId.Trim();

            Type pageType = Type.GetType(assemblyQualifiedName, true, true);
            object pageObj = Activator.CreateInstance(pageType);
            p = (IWizardPage) pageObj;
            return p;
        }

        public virtual IWizardData GetDefaultWizardData()
        {
            IWizardData wd = new BaseWizardData();
            return wd;
        }

        public IWizardPage this[string pageID]
        {
            [DebuggerStepThrough]
            get { return GetPageById(pageID); }
        }


        /// <summary>
        /// Returns a welcome page only when data is supplied and allows it; null data gives the
        /// interior page.
        /// </summary>
        public virtual IWizardPage GetFirstPage(IWizardData currentWizardData)
        {
            IWizardPage p;
            if ((currentWizardData != null) && (currentWizardData.WelcomePageAllow))
            {
                p = new BaseWizardWelcomePage();
            }
            else
            {
                p = new BaseWizardInteriorPage();
            }
            return p;
        }

        public virtual IWizardPage GetFinishPage(IWizardData wizardData)
        {
            IWizardPage fp = new BaseWizardFinishPage();
            return fp;
        }

        /// <summary>
        /// Example: Next on page id X with no handler registered for X. Transition[X,
        /// "Command_Next"] gives a type name, and a new page of that type becomes the host's
        /// CurrentPage. With a handler registered for X, the handler alone decides what happens.
        /// </summary>
        public void DoCommand(IWizardHost sender, string sourceId, string commandId, object data)
        {
            bool doCommandResult = PageCommandHandlers.DoCommand(sender, sourceId, commandId, data);

            if (!doCommandResult)
            {
                string destPageId = Transition[sourceId, commandId];
                IWizardPage p = this[destPageId];

                sender.CurrentPage = p;
            }
        }

        /// <summary>
        /// With a host and a non-null page, enables Cancel, Finish, Next and Back. Help is left
        /// untouched, and a null page leaves every button as it was.
        /// </summary>
        public virtual void TuneWizardActions(IWizardHost hoster, IWizardPage currentPage)
        {
            if ((hoster != null) && (currentPage != null))
            {
                hoster.ActionCancelAvailable = true;
                hoster.ActionFinishAvailable = true;
                hoster.ActionNextAvailable = true;
                hoster.ActionBackAvailable = true;
            }
        }
    }
}
