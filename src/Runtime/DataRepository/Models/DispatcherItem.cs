/*
 * Holds one dispatcher server's settings as a model stored by XmlSerializer: its address, user,
 * secure flag, connection warning and the four alarm states it announces in. Stored properties
 * write through SetProperty of ModelBase. Strategies and the TimeSpan are kept out of the XML with
 * XmlIgnore, and the TimeSpan is stored through the string WarningRepeatTimeXml instead. The copy
 * constructor fills the fields directly and gives the copy its own Strategies list.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using TELTATRA.Announcer.WPF.DispatcherServiceReference;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> One dispatcher server: how to reach it, its connection warning and which alarm states it announces. </summary>
    public class DispatcherItem : ModelBase
    {
        /// <summary>
        /// Each new item gets a fresh Guid. On load, XmlSerializer runs the parameterless
        /// constructor and then sets the stored Id over this value.
        /// </summary>
        private Guid _id = Guid.NewGuid();
        /// <summary>
        /// The text fields start as empty strings, not null. A file that omits an element leaves
        /// that field at its default.
        /// </summary>
        private string _name = "";
        private string _dispatcherHostAddress = "";
        private string _domainUser = "";
        private bool _isSecure;
        private bool _isConnectionWarningEnable;
        private string _warningMessage = "";
        private TimeSpan _warningRepeatTime;
        /// <summary>
        /// All four states start as true, so a new item, or one loaded from a file that lacks these
        /// elements, announces alarms in every state.
        /// </summary>
        private bool _isAnnouncedInActiveAcked = true;
        private bool _isAnnouncedInActiveUnack = true;
        private bool _isAnnouncedInInactiveAcked = true;
        private bool _isAnnouncedInInactiveUnack = true;

        public DispatcherItem()
        {
        }

        /// <summary> A copy of every field, the Id included, with a new list of the same strategies. </summary>
        public DispatcherItem(DispatcherItem other)
        {
            // Fields are set directly rather than through the properties, so building a copy
            // raises no change notifications.
            _id = other._id;
            _name = other._name;
            _dispatcherHostAddress = other._dispatcherHostAddress;
            _domainUser = other._domainUser;
            _isSecure = other._isSecure;
            _isConnectionWarningEnable = other._isConnectionWarningEnable;
            _warningMessage = other._warningMessage;
            _warningRepeatTime = other._warningRepeatTime;
            _isAnnouncedInActiveAcked = other._isAnnouncedInActiveAcked;
            _isAnnouncedInActiveUnack = other._isAnnouncedInActiveUnack;
            _isAnnouncedInInactiveAcked = other._isAnnouncedInInactiveAcked;
            _isAnnouncedInInactiveUnack = other._isAnnouncedInInactiveUnack;
            // This replaces the empty list made by the initializer. The new list holds the same
            // StrategyDto objects: adding to or removing from one list leaves the other alone, but
            // a change to a StrategyDto shows in both.
            Strategies = new ObservableCollection<StrategyDto>(other.Strategies);
        }

        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string DispatcherHostAddress
        {
            get => _dispatcherHostAddress;
            set => SetProperty(ref _dispatcherHostAddress, value);
        }

        public string DomainUser
        {
            get => _domainUser;
            set => SetProperty(ref _domainUser, value);
        }

        public bool IsSecure
        {
            get => _isSecure;
            set => SetProperty(ref _isSecure, value);
        }

        public bool IsConnectionWarningEnable
        {
            get => _isConnectionWarningEnable;
            set => SetProperty(ref _isConnectionWarningEnable, value);
        }

        public string WarningMessage
        {
            get => _warningMessage;
            set => SetProperty(ref _warningMessage, value);
        }

        /// <summary> How often the connection warning repeats; stored through <see cref="WarningRepeatTimeXml"/>. </summary>
        [XmlIgnore]
        public TimeSpan WarningRepeatTime
        {
            get => _warningRepeatTime;
            set => SetProperty(ref _warningRepeatTime, value);
        }

        /// <summary> WarningRepeatTime as an xs:duration, for XmlSerializer (which writes a TimeSpan as an empty element). </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string WarningRepeatTimeXml
        {
            get => XmlConvert.ToString(_warningRepeatTime);
            // Null or empty text reads as TimeSpan.Zero. Otherwise an xs:duration such as PT5M
            // becomes 5 minutes, and text that is no valid duration makes XmlConvert throw
            // FormatException. The value is set through WarningRepeatTime, so it goes through
            // SetProperty like the other properties.
            set => WarningRepeatTime = string.IsNullOrEmpty(value) ? TimeSpan.Zero : XmlConvert.ToTimeSpan(value);
        }

        public bool IsAnnouncedInActiveAcked
        {
            get => _isAnnouncedInActiveAcked;
            set => SetProperty(ref _isAnnouncedInActiveAcked, value);
        }

        public bool IsAnnouncedInActiveUnack
        {
            get => _isAnnouncedInActiveUnack;
            set => SetProperty(ref _isAnnouncedInActiveUnack, value);
        }

        public bool IsAnnouncedInInactiveAcked
        {
            get => _isAnnouncedInInactiveAcked;
            set => SetProperty(ref _isAnnouncedInInactiveAcked, value);
        }

        public bool IsAnnouncedInInactiveUnack
        {
            get => _isAnnouncedInInactiveUnack;
            set => SetProperty(ref _isAnnouncedInInactiveUnack, value);
        }

        /// <summary> The server's strategies, loaded from it and never stored; changes raise no ModelChanged. </summary>
        [XmlIgnore]
        public ObservableCollection<StrategyDto> Strategies { get; } = new ObservableCollection<StrategyDto>();
    }
}
