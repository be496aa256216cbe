/*
 * Drives a BaseWizardHost through a shared BaseWizardPagesList with DoCommand and checks where it
 * lands. In the table test, Next and Back follow transitions keyed by (page id, command), and
 * PrevPageId records the page just left. In the handler test, a handler registered for the current
 * page receives the command and sets the next page itself. Its choice beats the table entry for
 * the same command.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Xunit;

namespace Valvestar.Tests
{
    // PelvirelValvestarUIWizard: the wizard host moves between pages through its page list (transition table and page handlers).
    public class WizardFrameworkTests
    {
        /// <summary>
        /// The host holds the same list object the test keeps, so transitions and handlers added to
        /// pages afterwards still steer this host.
        /// </summary>
        private static BaseWizardHost NewHost(BaseWizardPagesList pages)
        {
            var host = new BaseWizardHost();
            host.WizardPages = pages;
            host.WizardData = new BaseWizardData { WizardTitle = "Sizing" };
            return host;
        }

        [Fact]
        public void NextAndBackFollowTheTransitionTable()
        {
            var pages = new BaseWizardPagesList();
            using (var host = NewHost(pages))
            {
                host.CurrentPage = pages.GetFirstPage(host.WizardData);
                string welcome = host.CurrentPage.PageId;
                // The table maps page ids to page ids, so a fresh instance serves only to learn
                // the interior page's id.
                string interior = new BaseWizardInteriorPage().PageId;
                pages.Transition[welcome, BaseWizardPagesList.CommandText_Next] = interior;
                pages.Transition[interior, BaseWizardPagesList.CommandText_Prev] = welcome;

                host.DoCommand(BaseWizardPagesList.CommandText_Next);
                Assert.IsType<BaseWizardInteriorPage>(host.CurrentPage);
                Assert.Equal(welcome, host.PrevPageId);

                host.DoCommand(BaseWizardPagesList.CommandText_Prev);
                Assert.IsType<BaseWizardWelcomePage>(host.CurrentPage);
                // After Back, PrevPageId points to the interior page, the one just left, not the
                // welcome page.
                Assert.Equal(interior, host.PrevPageId);
            }
        }

        [Fact]
        public void PageHandlerWinsOverTheTransitionTable()
        {
            var pages = new BaseWizardPagesList();
            using (var host = NewHost(pages))
            {
                host.CurrentPage = pages.GetFirstPage(host.WizardData);
                string welcome = host.CurrentPage.PageId;
                pages.Transition[welcome, BaseWizardPagesList.CommandText_Next] = new BaseWizardInteriorPage().PageId;
                string seen = null;
                // The handler gets the host as sender along with the command text, and moves the
                // wizard by replacing CurrentPage.
                pages.PageCommandHandlers.AddHandler(welcome, (sender, source, command, data) =>
                {
                    seen = command;
                    sender.CurrentPage = pages.GetFinishPage(sender.WizardData);
                });

                host.DoCommand(BaseWizardPagesList.CommandText_Next);
                Assert.Equal(BaseWizardPagesList.CommandText_Next, seen);
                // Landing on a finish page rather than the interior page shows that the table
                // entry for Next was not applied.
                Assert.IsAssignableFrom<IWizardFinishPage>(host.CurrentPage);
            }
        }
    }
}
