/*
 * Collects the settings for one add/remove tree tab through chained setters and turns them into a
 * TreeViewTabProviderWithAddRemove when Build is called. Callers start with InitNew, call any
 * setters in any order, and finish with Build. Nothing is checked along the way, so any value that
 * is never set reaches the tab as its field default.
 */
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;

        private bool _tabOutterImageVisible;

        private string _groupBoxDisplayName;
        /// <summary>
        /// Used as the tab's inner image whenever SetTabInnerImage is never called on this builder.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;

        private object _dataContext;

        /// <summary>
        /// Entry point of the chain; each call gives an independent builder with its own fields.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        /// <summary>
        /// Each setter overwrites the stored value and returns the same instance, so calls chain
        /// and a repeated call to the same setter wins.
        /// </summary>
        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        /// <summary>
        /// The action is only stored here; Build hands it to the tab's constructor instead of
        /// assigning it as a property.
        /// </summary>
        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Creates a fresh tab on every call, so one builder can produce several tabs that share
        /// the same action and data references.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,

                DisplayName = _displayName,

                TabInnerImage = _tabInnerImage,

                TabOutterImageVisible = _tabOutterImageVisible,

                GroupBoxDisplayName = _groupBoxDisplayName,
                
                Data = _dataContext
            };
        }
    }
}
