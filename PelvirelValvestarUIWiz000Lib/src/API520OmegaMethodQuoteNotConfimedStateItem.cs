using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Raised while the omega method quote of API 520 has not been confirmed as read.
    /// </summary>
    public class API520OmegaMethodQuoteNotConfimedStateItem : StateItem
    {
        public API520OmegaMethodQuoteNotConfimedStateItem(StatefulObject associatedObject)
            : base(associatedObject)
        { }

        public override StateCriticality Criticality
        {
            get { return StateCriticality.Error; }
        }

        public override string Message
        {
            get { return Utils.GetResourceString("StateItem.API520OmegaMethodQuoteNotConfimed.Message"); }
        }
    }
}
