/*
 * Links a form to a topic in the application's help file and opens that topic on demand. Topic
 * must run first because it sets the provider's HelpNamespace, the keyword and the navigator.
 * ShowFormHelp does nothing while HelpNamespace is null, and otherwise shows the keyword stored
 * for that form.
 */
using System.Windows.Forms;

namespace RalnoTo.Questor.Core.Application

{
    public static class HelpProperty
    {
        #region Static methods (2) 

        /// <summary>
        /// Keywords and navigators are stored per control on the provider, so one provider can
        /// serve several forms with different topics.
        /// </summary>
        public static void Topic(
            Form form,
            HelpProvider helpProvider,
            string helpNavigatorTopic
            )
        {
            helpProvider.HelpNamespace = ApplicationInfo.HelpFile;
            helpProvider.SetHelpKeyword(form, helpNavigatorTopic);
            helpProvider.SetHelpNavigator(form, HelpNavigator.Topic);
        }

        public static void ShowFormHelp(
            Form form,
            HelpProvider helpProvider
            )
        {
            if (helpProvider.HelpNamespace != null)
            {
                Help.ShowHelp(
                    form,
                    helpProvider.HelpNamespace,
                    HelpNavigator.Topic,
                    helpProvider.GetHelpKeyword(form)
                    );
            }
        }


        #endregion Static methods 
    } // HelpProperty
}
