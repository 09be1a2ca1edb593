// Stands in for the DevExpress Blazor component library: the enums the project's components take.
namespace DevExpress.Blazor;

public enum ToolbarItemAlignment { Left, Right }

public enum ButtonRenderStyle { Primary, Secondary, Success, Danger }

public enum ToolbarItemRenderStyleMode { Contained, Outline }

public enum CaptionPosition { Horizontal, Vertical }

public enum TabsRenderMode { AllTabs, OnDemand }

public enum GroupExpandButtonDisplayMode { Auto, None }

public enum LayoutAnimationType { None, Fade }

public enum MemoResizeMode { Vertical, Disabled }

public enum Orientation { Horizontal, Vertical }

public enum GridColumnSortOrder { None, Ascending, Descending }

public enum GridSummaryItemType { Sum }
