/*
 * Gives each text of the program, and its tray icon, as a static property read from the embedded
 * resources named TELTATRA.Announcer.WPF.Resources.Strings. All reads go through one
 * ResourceManager, which the first read creates. Every property passes its own name, through
 * nameof, as the resource key and Culture as the culture. Each property looks its value up again
 * on every read and keeps no copy. CultureManager.ChangeCulture sets Culture, so a language switch
 * takes effect on the next read of any property; a screen that read its texts once must read them
 * again, and the CultureUpdated event is raised for that.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace TELTATRA.Announcer.WPF.Resources
{
    /// <summary>
    /// The program's texts and its tray icon, one property a key of Strings.resx. Written by hand
    /// rather than generated at build time, so that XAML's x:Static can reach it.
    /// </summary>
    public class Strings
    {
        /// <summary>
        /// Null until the first read of ResourceManager; from then on it holds the one manager,
        /// which keeps the resource sets it has loaded and reuses them for every property.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must equal the embedded resource's full name; if none can be found for the
        /// neutral culture, every GetString and GetObject below throws
        /// MissingManifestResourceException. Lookups fall back from a specific culture to its
        /// neutral parent and then to the invariant resources, so de-DE reads de-DE, then de, then
        /// the texts of Strings.resx.
        /// </summary>
        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("TELTATRA.Announcer.WPF.Resources.Strings", typeof(Strings).Assembly));

        /// <summary> The culture the texts are read in; null reads the thread's UI culture. </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetObject returns the stored object and the cast makes it an Icon. A missing key gives
        /// null, which the cast keeps as null, while a resource of another type throws
        /// InvalidCastException. Culture is passed here too, so a language's resources may carry
        /// their own icon.
        /// </summary>
        public static Icon SpeakerIcon => (Icon)ResourceManager.GetObject(nameof(SpeakerIcon), Culture);

        /// <summary>
        /// Through nameof the property name is the resource key, so renaming a property here
        /// changes the key it looks up, and the resx entry must be renamed with it. Culture is a
        /// static shared by all threads, so once ChangeCulture has run, a text read on a worker
        /// thread also comes in the chosen language, even though that method set the culture only
        /// of the thread it ran on.
        /// </summary>
        public static string Announcer => ResourceManager.GetString(nameof(Announcer), Culture);
        public static string AnnouncerStillRunning => ResourceManager.GetString(nameof(AnnouncerStillRunning), Culture);
        public static string Configure => ResourceManager.GetString(nameof(Configure), Culture);
        /// <summary>
        /// GetString returns null rather than throwing when neither the asked culture nor its
        /// fallbacks hold the key, so a key missing from Strings.resx reaches its caller as a null
        /// text.
        /// </summary>
        public static string Error_AlarmFormatStringEmpty => ResourceManager.GetString(nameof(Error_AlarmFormatStringEmpty), Culture);
        public static string Error_AlarmStateToAnnounce => ResourceManager.GetString(nameof(Error_AlarmStateToAnnounce), Culture);
        public static string Error_AtLeastOneSubscription => ResourceManager.GetString(nameof(Error_AtLeastOneSubscription), Culture);
        public static string Error_AtLeastOneSubscriptionForDispatcher => ResourceManager.GetString(nameof(Error_AtLeastOneSubscriptionForDispatcher), Culture);
        public static string Error_ConnectionNameEmpty => ResourceManager.GetString(nameof(Error_ConnectionNameEmpty), Culture);
        public static string Error_ConnectionNameLength => ResourceManager.GetString(nameof(Error_ConnectionNameLength), Culture);
        public static string Error_DispatcherHostAddressEmpty => ResourceManager.GetString(nameof(Error_DispatcherHostAddressEmpty), Culture);
        public static string Error_DispatcherHostAddressLength => ResourceManager.GetString(nameof(Error_DispatcherHostAddressLength), Culture);
        public static string Error_DispatcherRequred => ResourceManager.GetString(nameof(Error_DispatcherRequred), Culture);
        public static string Error_HelpFileNotFound => ResourceManager.GetString(nameof(Error_HelpFileNotFound), Culture);
        public static string Error_InvalidDomainUser => ResourceManager.GetString(nameof(Error_InvalidDomainUser), Culture);
        public static string Error_SayAsTextDuplicated => ResourceManager.GetString(nameof(Error_SayAsTextDuplicated), Culture);
        public static string Error_SayAsTextEmpty => ResourceManager.GetString(nameof(Error_SayAsTextEmpty), Culture);
        public static string Error_StrategyDuplicated => ResourceManager.GetString(nameof(Error_StrategyDuplicated), Culture);
        public static string Error_StrategyMessagePrefixLength => ResourceManager.GetString(nameof(Error_StrategyMessagePrefixLength), Culture);
        public static string Error_WarningRepeatTime => ResourceManager.GetString(nameof(Error_WarningRepeatTime), Culture);
        public static string Error_WarningTextEmpty => ResourceManager.GetString(nameof(Error_WarningTextEmpty), Culture);
        public static string Error_WarningTextLength => ResourceManager.GetString(nameof(Error_WarningTextLength), Culture);
        public static string Exit => ResourceManager.GetString(nameof(Exit), Culture);
        public static string Format_DefaultText => ResourceManager.GetString(nameof(Format_DefaultText), Culture);
        /// <summary>
        /// Label_ActiveAcked, Label_ActiveUnack, Label_InactiveAcked and Label_InactiveUnack pair
        /// one for one with the four IsAnnouncedIn flags of DispatcherItem.
        /// </summary>
        public static string Label_ActiveAcked => ResourceManager.GetString(nameof(Label_ActiveAcked), Culture);
        public static string Label_ActiveUnack => ResourceManager.GetString(nameof(Label_ActiveUnack), Culture);
        public static string Label_Add => ResourceManager.GetString(nameof(Label_Add), Culture);
        public static string Label_AlarmFormat => ResourceManager.GetString(nameof(Label_AlarmFormat), Culture);
        public static string Label_AllStrategies => ResourceManager.GetString(nameof(Label_AllStrategies), Culture);
        public static string Label_Audio => ResourceManager.GetString(nameof(Label_Audio), Culture);
        public static string Label_Cancel => ResourceManager.GetString(nameof(Label_Cancel), Culture);
        public static string Label_Connectivity => ResourceManager.GetString(nameof(Label_Connectivity), Culture);
        public static string Label_Delete => ResourceManager.GetString(nameof(Label_Delete), Culture);
        public static string Label_Discard => ResourceManager.GetString(nameof(Label_Discard), Culture);
        public static string Label_DomainUser => ResourceManager.GetString(nameof(Label_DomainUser), Culture);
        public static string Label_Export => ResourceManager.GetString(nameof(Label_Export), Culture);
        public static string Label_HelpDocument => ResourceManager.GetString(nameof(Label_HelpDocument), Culture);
        public static string Label_HostAddress => ResourceManager.GetString(nameof(Label_HostAddress), Culture);
        public static string Label_Import => ResourceManager.GetString(nameof(Label_Import), Culture);
        public static string Label_Important => ResourceManager.GetString(nameof(Label_Important), Culture);
        public static string Label_InactiveAcked => ResourceManager.GetString(nameof(Label_InactiveAcked), Culture);
        public static string Label_InactiveUnack => ResourceManager.GetString(nameof(Label_InactiveUnack), Culture);
        public static string Label_InsertAlarmProperty => ResourceManager.GetString(nameof(Label_InsertAlarmProperty), Culture);
        public static string Label_IsSecure => ResourceManager.GetString(nameof(Label_IsSecure), Culture);
        public static string Label_Language => ResourceManager.GetString(nameof(Label_Language), Culture);
        public static string Label_LongTime => ResourceManager.GetString(nameof(Label_LongTime), Culture);
        public static string Label_MessagePrefix => ResourceManager.GetString(nameof(Label_MessagePrefix), Culture);
        public static string Label_Name => ResourceManager.GetString(nameof(Label_Name), Culture);
        public static string Label_OK => ResourceManager.GetString(nameof(Label_OK), Culture);
        public static string Label_OutputDevice => ResourceManager.GetString(nameof(Label_OutputDevice), Culture);
        public static string Label_Preview => ResourceManager.GetString(nameof(Label_Preview), Culture);
        public static string Label_Rate => ResourceManager.GetString(nameof(Label_Rate), Culture);
        public static string Label_RepeatMinutes => ResourceManager.GetString(nameof(Label_RepeatMinutes), Culture);
        public static string Label_Save => ResourceManager.GetString(nameof(Label_Save), Culture);
        public static string Label_SayAs => ResourceManager.GetString(nameof(Label_SayAs), Culture);
        public static string Label_ShortDateLongTime => ResourceManager.GetString(nameof(Label_ShortDateLongTime), Culture);
        public static string Label_ShortDateShortTime => ResourceManager.GetString(nameof(Label_ShortDateShortTime), Culture);
        public static string Label_ShortTime => ResourceManager.GetString(nameof(Label_ShortTime), Culture);
        public static string Label_StartWithWindows => ResourceManager.GetString(nameof(Label_StartWithWindows), Culture);
        public static string Label_Strategy => ResourceManager.GetString(nameof(Label_Strategy), Culture);
        public static string Label_Subscription => ResourceManager.GetString(nameof(Label_Subscription), Culture);
        public static string Label_Test => ResourceManager.GetString(nameof(Label_Test), Culture);
        public static string Label_Text => ResourceManager.GetString(nameof(Label_Text), Culture);
        public static string Label_Voice => ResourceManager.GetString(nameof(Label_Voice), Culture);
        public static string Label_Volume => ResourceManager.GetString(nameof(Label_Volume), Culture);
        public static string Label_WarningText => ResourceManager.GetString(nameof(Label_WarningText), Culture);
        public static string Message_CouldNotBeFound => ResourceManager.GetString(nameof(Message_CouldNotBeFound), Culture);
        public static string Message_Testing => ResourceManager.GetString(nameof(Message_Testing), Culture);
        public static string MigrationMessage => ResourceManager.GetString(nameof(MigrationMessage), Culture);
        /// <summary>
        /// One placeholder text for each of the five properties of AlarmEvent: TagName,
        /// Description, Value, State and Time.
        /// </summary>
        public static string Placeholder_Description => ResourceManager.GetString(nameof(Placeholder_Description), Culture);
        public static string Placeholder_State => ResourceManager.GetString(nameof(Placeholder_State), Culture);
        public static string Placeholder_TagName => ResourceManager.GetString(nameof(Placeholder_TagName), Culture);
        public static string Placeholder_Time => ResourceManager.GetString(nameof(Placeholder_Time), Culture);
        public static string Placeholder_Value => ResourceManager.GetString(nameof(Placeholder_Value), Culture);
        public static string Preview_DefaultText => ResourceManager.GetString(nameof(Preview_DefaultText), Culture);
        public static string TestSuccessful => ResourceManager.GetString(nameof(TestSuccessful), Culture);
        public static string Title => ResourceManager.GetString(nameof(Title), Culture);
        public static string Title_Win911DispatcherConnection => ResourceManager.GetString(nameof(Title_Win911DispatcherConnection), Culture);
        /// <summary>
        /// Every call makes a new lookup, so a caller that stores the returned string keeps the old
        /// language after a switch, while one that reads the property again gets the new text.
        /// </summary>
        public static string Warning_AboutToExit => ResourceManager.GetString(nameof(Warning_AboutToExit), Culture);
        public static string Warning_UnsavedChanges => ResourceManager.GetString(nameof(Warning_UnsavedChanges), Culture);
    }
}
