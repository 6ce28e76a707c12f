using System;
using System.Xml.Serialization;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> One subscription: a strategy of a dispatcher, announced with a message prefix. </summary>
    public class AnnouncementCondition : ModelBase
    {
        private Guid _id = Guid.NewGuid();
        private Guid _dispatcherId;
        private Guid _strategyId;
        private string _messagePrefix = "";
        private bool _isStrategyDuplicated;
        private bool _isStrategyIdNotFound;

        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public Guid DispatcherId
        {
            get => _dispatcherId;
            set => SetProperty(ref _dispatcherId, value);
        }

        public Guid StrategyId
        {
            get => _strategyId;
            set => SetProperty(ref _strategyId, value);
        }

        public string MessagePrefix
        {
            get => _messagePrefix;
            set => SetProperty(ref _messagePrefix, value);
        }

        /// <summary> Validation mark, set by the view model; not stored, raises no ModelChanged. </summary>
        [XmlIgnore]
        public bool IsStrategyDuplicated
        {
            get => _isStrategyDuplicated;
            set => SetFlag(ref _isStrategyDuplicated, value);
        }

        /// <summary> Validation mark, set by the view model; not stored, raises no ModelChanged. </summary>
        [XmlIgnore]
        public bool IsStrategyIdNotFound
        {
            get => _isStrategyIdNotFound;
            set => SetFlag(ref _isStrategyIdNotFound, value);
        }
    }
}
