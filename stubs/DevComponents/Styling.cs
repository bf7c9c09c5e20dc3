// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
//
// The styling enums and property holders that the designers set. They are kept as plain
// values and change nothing on screen: the controls look like the Windows Forms controls they
// are built on.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Square
    }

    public enum eDotNetBarStyle
    {
        Office2007,
        StyleManagerControlled
    }

    public enum eColorSchemePart
    {
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText,
        BarBackground,
        BarBackground2,
        BarDockedBorder,
        ItemText,
        ItemPressedBackground,
        ItemPressedBackground2
    }

    public enum eStyleBorderType
    {
        Solid
    }

    public enum eBorderType
    {
        SingleLine
    }

    public enum eShortcut
    {
        F2,
        AltDown
    }

    public enum eButtonColor
    {
        BlueOrb,
        BlueWithBackground,
        OrangeWithBackground
    }

    public enum eSplitterStyle
    {
        Mozilla
    }

    /// <summary>How a ProgressBarX runs: a bar that fills to Value, or a moving marquee.</summary>
    public enum eProgressItemType
    {
        Standard,
        Marquee
    }

    /// <summary>Where a ButtonX puts its image against its text. Left is the default.</summary>
    public enum eImagePosition
    {
        Left,
        Top
    }

    /// <summary>Background and border settings of a control or a tree node (no effect).</summary>
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public int BorderTopWidth { get; set; }
    }

    /// <summary>The outline a ButtonX would be drawn in (no effect).</summary>
    public abstract class ShapeDescriptor
    {
    }

    public class EllipticalShapeDescriptor : ShapeDescriptor
    {
    }

    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
        /// <summary>The corner size only styles the vendor's control and is not kept.</summary>
        public RoundRectangleShapeDescriptor(int cornerSize)
        {
        }
    }

    /// <summary>A colour taken from the colour scheme (no effect).</summary>
    public class SchemeColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>The look of a PanelEx (no effect).</summary>
    public class PanelStyle
    {
        private readonly SchemeColor backColor1 = new SchemeColor();
        private readonly SchemeColor backColor2 = new SchemeColor();
        private readonly SchemeColor borderColor = new SchemeColor();
        private readonly SchemeColor foreColor = new SchemeColor();

        public StringAlignment Alignment { get; set; }
        public SchemeColor BackColor1 { get { return backColor1; } }
        public SchemeColor BackColor2 { get { return backColor2; } }
        public SchemeColor BorderColor { get { return borderColor; } }
        public SchemeColor ForeColor { get { return foreColor; } }
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Texts of the ribbon's quick access toolbar menus, which the stand-in does not have.</summary>
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }
}

namespace DevComponents.Editors
{
    using DevComponents.DotNetBar;

    /// <summary>How an input aligns its text. Left is the default.</summary>
    public enum eHorizontalAlignment
    {
        Left,
        Center
    }

    /// <summary>The format a DateTimeInput shows: a standard date, or its CustomFormat.</summary>
    public enum eDateTimePickerFormat
    {
        Short,
        Long,
        Custom
    }

    /// <summary>Settings of an input's side button (no effect).</summary>
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    using DevComponents.DotNetBar;

    /// <summary>
    /// Settings of a DateTimeInput's drop-down calendar (no effect: the drop-down is a plain
    /// MonthCalendar that opens on the input's value).
    /// </summary>
    public class MonthCalendarSettings
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly ElementStyle commandsBackgroundStyle = new ElementStyle();
        private readonly ElementStyle navigationBackgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public ElementStyle CommandsBackgroundStyle { get { return commandsBackgroundStyle; } }
        public ElementStyle NavigationBackgroundStyle { get { return navigationBackgroundStyle; } }
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
    }
}

namespace DevComponents.AdvTree
{
    public enum eExpandButtonType
    {
        Triangle
    }

    /// <summary>The lines drawn between tree nodes (no effect).</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }
}
