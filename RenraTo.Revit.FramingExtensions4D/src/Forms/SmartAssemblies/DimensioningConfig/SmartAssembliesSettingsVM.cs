/*
 * Keeps the smart-assemblies dimensioning configuration as a tree of settings objects whose
 * setters go through one Set helper, so each assignment raises PropertyChanged for bound views.
 * SmartAssembliesSettingsVM is the root: it holds the flat rule switches and owns the groups for
 * face priorities, visibility, split on equality, and dimension priorities with note positioning.
 * The XML serializer saves and loads the whole tree through its public properties, and the groups
 * start as new instances.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Prism.Events;
using RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using RenraTo.Wpf.Extensions.ObservableCollections;

namespace RenraTo.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Settings that raise a change for every setting, so that the previews follow.
    /// </summary>
    public abstract class NotifyingSettings : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Assigns the value and raises the change on every call, even when the value is unchanged;
        /// CallerMemberName fills in the calling property's name, so each setter reports itself.
        /// </summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The field is written before the event, so a handler that reads the property sees the
            // new value.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The dimensioning configuration of smart assemblies. It is saved and loaded with the XML
    /// serializer; the event aggregator is not saved.
    /// </summary>
    public class SmartAssembliesSettingsVM : NotifyingSettings
    {
        /// <summary>
        /// A loaded instance is built by the serializer and comes back with this field null, so it
        /// has to be assigned again after loading.
        /// </summary>
        [XmlIgnore]
        public IEventAggregator _eventAggregator;

        /// <summary>
        /// Private backing fields are not written to the XML; the public properties below carry
        /// their values.
        /// </summary>
        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        private double _cutIsOpeningIfBiggerThen;

        /// <summary>
        /// A new instance starts at TimberRight, the enum's first member.
        /// </summary>
        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => Set(ref _positioningRule, value); }
        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => Set(ref _joinNonStandartCuts, value); }
        public bool JoinStandartCuts { get => _joinStandartCuts; set => Set(ref _joinStandartCuts, value); }
        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => Set(ref _joinStandartAndNonStandartCuts, value); }
        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => Set(ref _joinOpeningsInOneLine, value); }
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => Set(ref _cutIsOpeningIfBiggerThen, value); }

        /// <summary>
        /// The group properties are plain auto-properties: replacing a whole group raises no
        /// change, and only the groups' own setters notify.
        /// </summary>
        public MainElementPriorities MainElementPriorities { get; set; } = new MainElementPriorities();
        public VisibilityMainElement VisibilityMainElement { get; set; } = new VisibilityMainElement();
        public MainElementSplitOnEquality MainElementSplitOnEquality { get; set; } = new MainElementSplitOnEquality();
        public DimesnionPrioritys DimesnionPrioritys { get; set; } = new DimesnionPrioritys();
    }

    /// <summary>
    /// Front is the zero value, so a new MainElementPriority points at Front.
    /// </summary>
    public enum MainElementFace
    {
        Front,
        Side,
        Back
    }

    /// <summary>
    /// A face of the main element that can be chosen as a dimensioning priority.
    /// </summary>
    public class MainElementPriority : NotifyingSettings
    {
        private MainElementFace _face;
        private bool _isSelected;

        public MainElementFace Face { get => _face; set => Set(ref _face, value); }
        public bool IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }
    }

    public class MainElementPriorities
    {
        public ObservableCollectionEx<MainElementPriority> Priorities { get; set; } = new ObservableCollectionEx<MainElementPriority>();

        /// <summary>
        /// These are methods, not properties, so the XML serializer skips them and each call
        /// recomputes the answer from Priorities.
        /// </summary>
        public bool Front() => IsChosen(MainElementFace.Front);
        public bool Side() => IsChosen(MainElementFace.Side);
        public bool Back() => IsChosen(MainElementFace.Back);

        /// <summary>
        /// A face counts as chosen if any selected entry names it: with Front listed twice, once
        /// unselected and once selected, Front() is true; an empty list gives false for all three.
        /// </summary>
        private bool IsChosen(MainElementFace face) => Priorities.Any(x => x.IsSelected && x.Face == face);
    }

    /// <summary>
    /// Has no settings of its own; its handler matches PropertyChangedEventHandler, so it can be
    /// hooked to a PropertyChanged event.
    /// </summary>
    public class VisibilityMainElement : NotifyingSettings
    {
        /// <summary>
        /// No preview shows the visibility of the main element, so its changes refresh nothing.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class MainElementSplitOnEquality : NotifyingSettings
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => Set(ref _splitDimensionsOnEquality, value); }
    }

    /// <summary>
    /// A kind of dimensioned item in the priority list.
    /// </summary>
    public class DimensionPriorityItem : NotifyingSettings
    {
        /// <summary>
        /// Defaults to the first member of DimensionableItemType.
        /// </summary>
        private DimensionableItemType _item;
        private bool _isSelected;

        public DimensionableItemType Item { get => _item; set => Set(ref _item, value); }
        public bool IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }
    }

    public class DimesnionPrioritys
    {
        /// <summary>
        /// A plain List, unlike the observable face priorities: adding or removing items raises no
        /// collection change, and only each item's own setters notify.
        /// </summary>
        public List<DimensionPriorityItem> Priority { get; set; } = new List<DimensionPriorityItem>();
        public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
    }

    /// <summary>
    /// All six switches start false; the four side switches are kept apart from PutNoteUnderlines,
    /// and nothing here ties them together.
    /// </summary>
    public class NotePositioningSettings : NotifyingSettings
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => Set(ref _putNoteUnderlines, value); }
        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => Set(ref _noteUnderlineTop, value); }
        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => Set(ref _noteUnderlineBottom, value); }
        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => Set(ref _noteUnderlineLeft, value); }
        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => Set(ref _noteUnderlineRight, value); }
        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => Set(ref _joinDimensionCorners, value); }
    }
}
