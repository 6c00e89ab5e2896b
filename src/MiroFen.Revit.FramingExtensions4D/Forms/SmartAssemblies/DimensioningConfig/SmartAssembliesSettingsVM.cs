/*
 * Holds the smart-assembly dimensioning settings as a tree of view models that the configuration
 * tree binds to. The root keeps five flat options plus four child view models, which are created
 * with it and never replaced. Every option set through SetProperty raises PropertyChanged only
 * when its value really changes. The main element sides live in an ObservableCollectionEx seeded
 * with Front active, and Front, Side and Back query it. The dimension priorities get one item for
 * each DimensionableItemType value, in the order Enum.GetValues returns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.BusinessLogic.Model.Enumerations;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using MiroFen.Wpf.Extensions.Base;
using MiroFen.Wpf.Extensions.ObservableCollections;
using Prism.Events;

namespace MiroFen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The dimensioning settings of smart assemblies, as the configuration tree edits them.
    /// </summary>
    public class SmartAssembliesSettingsVM : NotifyPropertyChangedBase
    {
        internal IEventAggregator _eventAggregator;

        /// <summary>
        /// Starts at the enum's zero value, and the join flags below start false, until something
        /// sets them.
        /// </summary>
        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        /// <summary>
        /// Starts at 0 until set, and nothing here checks its range.
        /// </summary>
        private double _cutIsOpeningIfBiggerThen;

        /// <summary>
        /// Get-only and built with the root, so a binding to a child never needs a change notice
        /// for the reference itself.
        /// </summary>
        public MainElementPrioritiesVM MainElementPriorities { get; } = new MainElementPrioritiesVM();
        public VisibilityMainElementVM VisibilityMainElement { get; } = new VisibilityMainElementVM();
        public MainElementSplitOnEqualityVM MainElementSplitOnEquality { get; } = new MainElementSplitOnEqualityVM();
        public DimensionPrioritiesVM DimesnionPrioritys { get; } = new DimensionPrioritiesVM();

        /// <summary>
        /// Setting the same rule again raises no PropertyChanged, because SetProperty returns early
        /// on equal values.
        /// </summary>
        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetProperty(ref _positioningRule, value); }
        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetProperty(ref _joinNonStandartCuts, value); }
        public bool JoinStandartCuts { get => _joinStandartCuts; set => SetProperty(ref _joinStandartCuts, value); }
        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetProperty(ref _joinStandartAndNonStandartCuts, value); }
        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetProperty(ref _joinOpeningsInOneLine, value); }

        /// <summary>
        /// A cut larger than this is dimensioned as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetProperty(ref _cutIsOpeningIfBiggerThen, value); }
    }

    /// <summary>
    /// MainElementPrioritiesVM seeds exactly one entry for each of these three members.
    /// </summary>
    public enum MainElementSide
    {
        Front,
        Side,
        Back
    }

    /// <summary>
    /// Whether a side of the main element is dimensioned.
    /// </summary>
    public class MainElementPriority : NotifyPropertyChangedBase
    {
        private bool _isActive;

        /// <summary>
        /// Writes the field directly, so constructing an item raises no PropertyChanged.
        /// </summary>
        public MainElementPriority(MainElementSide side, bool isActive)
        {
            Side = side;
            _isActive = isActive;
        }

        /// <summary>
        /// Fixed for the item's life, while only IsActive changes.
        /// </summary>
        public MainElementSide Side { get; }
        public bool IsActive { get => _isActive; set => SetProperty(ref _isActive, value); }
    }

    /// <summary>
    /// The sides of the main element that are dimensioned; the front is by default.
    /// </summary>
    public class MainElementPrioritiesVM
    {
        /// <summary>
        /// Because the collection is an ObservableCollectionEx, a change to any entry's IsActive is
        /// also reported through its ItemPropertyChanged event.
        /// </summary>
        public ObservableCollectionEx<MainElementPriority> Priorities { get; } = new ObservableCollectionEx<MainElementPriority>
        {
            new MainElementPriority(MainElementSide.Front, true),
            new MainElementPriority(MainElementSide.Side, false),
            new MainElementPriority(MainElementSide.Back, false)
        };

        /// <summary>
        /// With the seeded entries, Front() gives true while Side() and Back() give false until a
        /// user turns them on.
        /// </summary>
        public bool Front() => IsActive(MainElementSide.Front);
        public bool Side() => IsActive(MainElementSide.Side);
        public bool Back() => IsActive(MainElementSide.Back);

        /// <summary>
        /// A side counts as active if any of its entries is active, so a duplicate entry for a side
        /// makes it active when either copy is. If a side has no entry at all, it gives false.
        /// </summary>
        private bool IsActive(MainElementSide side) => Priorities.Any(p => p.Side == side && p.IsActive);
    }

    /// <summary>
    /// How the main element is shown; it notes its own changes.
    /// </summary>
    public class VisibilityMainElementVM : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Only SettingsChangeed sets this, and only to true; nothing in this class resets it.
        /// </summary>
        public bool HasChanges { get; private set; }

        /// <summary>
        /// Its signature matches PropertyChangedEventHandler, so it can be subscribed to any
        /// PropertyChanged event. It ignores which property changed and on what sender.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e) => HasChanges = true;
    }

    public class MainElementSplitOnEqualityVM : NotifyPropertyChangedBase
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetProperty(ref _splitDimensionsOnEquality, value); }
    }

    /// <summary>
    /// The order in which the kinds of dimension are placed, and where notes go.
    /// </summary>
    public class DimensionPrioritiesVM
    {
        /// <summary>
        /// A plain List, so reordering or adding items raises no collection notification. Each item
        /// starts with IsSelected false.
        /// </summary>
        public List<DimensionPriorityItem> Priority { get; } =
            Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
                .Select(item => new DimensionPriorityItem(item)).ToList();

        public NotePositioningSettingsVM NotePositioningSettings { get; } = new NotePositioningSettingsVM();
    }

    public class DimensionPriorityItem : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        /// <summary>
        /// Item is fixed here; only IsSelected can change afterwards.
        /// </summary>
        public DimensionPriorityItem(DimensionableItemType item)
        {
            Item = item;
        }

        public DimensionableItemType Item { get; }
        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
    }

    public class NotePositioningSettingsVM : NotifyPropertyChangedBase
    {
        /// <summary>
        /// All six flags start false and are independent; nothing here ties the underline sides to
        /// PutNoteUnderlines.
        /// </summary>
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => SetProperty(ref _putNoteUnderlines, value); }
        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => SetProperty(ref _noteUnderlineTop, value); }
        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => SetProperty(ref _noteUnderlineBottom, value); }
        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => SetProperty(ref _noteUnderlineLeft, value); }
        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => SetProperty(ref _noteUnderlineRight, value); }
        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => SetProperty(ref _joinDimensionCorners, value); }
    }
}
