using System.Xml.Serialization;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> A text and the words it is spoken as. </summary>
    public class SayAsEntry : ModelBase
    {
        private string _text;
        private string _sayAs;
        private bool _isSelected;

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public string SayAs
        {
            get => _sayAs;
            set => SetProperty(ref _sayAs, value);
        }

        /// <summary> The grid's row selection; not stored, raises no ModelChanged. </summary>
        [XmlIgnore]
        public bool IsSelected
        {
            get => _isSelected;
            set => SetFlag(ref _isSelected, value);
        }
    }
}
