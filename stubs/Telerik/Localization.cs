// Stand-in for Telerik UI for WinForms: localisation providers. LocalizationProvider<T> holds the
// current provider of each kind; RadGridLocalizationProvider and RadMessageLocalizationProvider give
// each string id back as its text, and subclasses (the program's Spanish providers) override
// GetLocalizedString.

namespace Telerik.WinControls.Localization
{
    /// <summary>Holds the provider the controls ask for their texts.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
    {
        private static T _current;

        public static T CurrentProvider
        {
            // With no provider set, the first read makes a plain T, and a provider that does not
            // override GetLocalizedString gives each id back as its text; Telerik's own default
            // providers give English texts instead.
            get { return _current ?? (_current = new T()); }
            set { _current = value; }
        }

        /// <summary>The text for an id; the id itself when the provider has none.</summary>
        public virtual string GetLocalizedString(string id) { return id; }
    }
}

namespace Telerik.WinControls
{
    using Telerik.WinControls.Localization;

    /// <summary>Ids of the RadMessageBox button captions.</summary>
    public static class RadMessageControlStringId
    {
        public const string Abort = "Abort";
        public const string Cancel = "Cancel";
        public const string Ignore = "Ignore";
        public const string No = "No";
        public const string OK = "OK";
        public const string Retry = "Retry";
        public const string Yes = "Yes";
    }

    /// <summary>Captions of the RadMessageBox buttons: the id itself unless a subclass says otherwise.</summary>
    public class RadMessageLocalizationProvider : LocalizationProvider<RadMessageLocalizationProvider> { }
}

namespace Telerik.WinControls.UI.Localization
{
    using Telerik.WinControls.Localization;

    /// <summary>Ids of the texts RadGridView shows (filter row and menus, dialogs, grouping).</summary>
    public static class RadGridStringId
    {
        public const string AddNewRowString = "AddNewRowString";
        public const string BestFitMenuItem = "BestFitMenuItem";
        public const string ClearSortingMenuItem = "ClearSortingMenuItem";
        public const string ClearValueMenuItem = "ClearValueMenuItem";
        public const string ColumnChooserFormCaption = "ColumnChooserFormCaption";
        public const string ColumnChooserFormMessage = "ColumnChooserFormMessage";
        public const string ColumnChooserMenuItem = "ColumnChooserMenuItem";
        public const string CompositeFilterFormErrorCaption = "CompositeFilterFormErrorCaption";
        public const string CompositeFilterFunctionPatternChooseOne = "CompositeFilterFunctionPatternChooseOne";
        public const string CompositeFilterFunctionPatternContainsValue1 = "CompositeFilterFunctionPatternContainsValue1";
        public const string CompositeFilterFunctionPatternDoesNotContainValue1 = "CompositeFilterFunctionPatternDoesNotContainValue1";
        public const string CompositeFilterFunctionPatternEndsWithValue1 = "CompositeFilterFunctionPatternEndsWithValue1";
        public const string CompositeFilterFunctionPatternEqualToValue1 = "CompositeFilterFunctionPatternEqualToValue1";
        public const string CompositeFilterFunctionPatternIsBetweenValue1AndValue2 = "CompositeFilterFunctionPatternIsBetweenValue1AndValue2";
        public const string CompositeFilterFunctionPatternIsGreaterThanOrEqualValue1 = "CompositeFilterFunctionPatternIsGreaterThanOrEqualValue1";
        public const string CompositeFilterFunctionPatternIsGreaterThanValue1 = "CompositeFilterFunctionPatternIsGreaterThanValue1";
        public const string CompositeFilterFunctionPatternIsLessThanOrEqualToValue1 = "CompositeFilterFunctionPatternIsLessThanOrEqualToValue1";
        public const string CompositeFilterFunctionPatternIsLessThanValue1 = "CompositeFilterFunctionPatternIsLessThanValue1";
        public const string CompositeFilterFunctionPatternIsNotBetweenValue1AndValue1 = "CompositeFilterFunctionPatternIsNotBetweenValue1AndValue1";
        public const string CompositeFilterFunctionPatternIsNotEqualToValue1 = "CompositeFilterFunctionPatternIsNotEqualToValue1";
        public const string CompositeFilterFunctionPatternRuleAppliesOn = "CompositeFilterFunctionPatternRuleAppliesOn";
        public const string CompositeFilterFunctionPatternStartsWithValue1 = "CompositeFilterFunctionPatternStartsWithValue1";
        public const string ConditionalFormattingBtnAdd = "ConditionalFormattingBtnAdd";
        public const string ConditionalFormattingBtnApply = "ConditionalFormattingBtnApply";
        public const string ConditionalFormattingBtnCancel = "ConditionalFormattingBtnCancel";
        public const string ConditionalFormattingBtnExpression = "ConditionalFormattingBtnExpression";
        public const string ConditionalFormattingBtnOK = "ConditionalFormattingBtnOK";
        public const string ConditionalFormattingBtnRemove = "ConditionalFormattingBtnRemove";
        public const string ConditionalFormattingCaption = "ConditionalFormattingCaption";
        public const string ConditionalFormattingChkApplyOnSelectedRows = "ConditionalFormattingChkApplyOnSelectedRows";
        public const string ConditionalFormattingChkApplyToRow = "ConditionalFormattingChkApplyToRow";
        public const string ConditionalFormattingConditionColumn = "ConditionalFormattingConditionColumn";
        public const string ConditionalFormattingGrpConditions = "ConditionalFormattingGrpConditions";
        public const string ConditionalFormattingGrpProperties = "ConditionalFormattingGrpProperties";
        public const string ConditionalFormattingLblColumn = "ConditionalFormattingLblColumn";
        public const string ConditionalFormattingLblFormat = "ConditionalFormattingLblFormat";
        public const string ConditionalFormattingLblName = "ConditionalFormattingLblName";
        public const string ConditionalFormattingLblType = "ConditionalFormattingLblType";
        public const string ConditionalFormattingLblValue1 = "ConditionalFormattingLblValue1";
        public const string ConditionalFormattingLblValue2 = "ConditionalFormattingLblValue2";
        public const string ConditionalFormattingMenuItem = "ConditionalFormattingMenuItem";
        public const string ConditionalFormattingMenuItemExpression = "ConditionalFormattingMenuItemExpression";
        public const string ConditionalFormattingSortAlphabetically = "ConditionalFormattingSortAlphabetically";
        public const string ConditionalFormattingTextBoxExpression = "ConditionalFormattingTextBoxExpression";
        public const string CopyMenuItem = "CopyMenuItem";
        public const string CustomFilterDialogBtnCancel = "CustomFilterDialogBtnCancel";
        public const string CustomFilterDialogBtnOk = "CustomFilterDialogBtnOk";
        public const string CustomFilterDialogCaption = "CustomFilterDialogCaption";
        public const string CustomFilterDialogCheckBoxNot = "CustomFilterDialogCheckBoxNot";
        public const string CustomFilterDialogFalse = "CustomFilterDialogFalse";
        public const string CustomFilterDialogLabel = "CustomFilterDialogLabel";
        public const string CustomFilterDialogRbAnd = "CustomFilterDialogRbAnd";
        public const string CustomFilterDialogRbOr = "CustomFilterDialogRbOr";
        public const string CustomFilterDialogTrue = "CustomFilterDialogTrue";
        public const string CustomFilterMenuItem = "CustomFilterMenuItem";
        public const string CutMenuItem = "CutMenuItem";
        public const string DeleteRowMenuItem = "DeleteRowMenuItem";
        public const string EditMenuItem = "EditMenuItem";
        public const string FilterByDate = "FilterByDate";
        public const string FilterCompositeNotOperator = "FilterCompositeNotOperator";
        public const string FilterFunctionContains = "FilterFunctionContains";
        public const string FilterFunctionDoesNotContain = "FilterFunctionDoesNotContain";
        public const string FilterFunctionDuringLast7days = "FilterFunctionDuringLast7days";
        public const string FilterFunctionEndsWith = "FilterFunctionEndsWith";
        public const string FilterFunctionEqualTo = "FilterFunctionEqualTo";
        public const string FilterFunctionGreaterThan = "FilterFunctionGreaterThan";
        public const string FilterFunctionGreaterThanOrEqualTo = "FilterFunctionGreaterThanOrEqualTo";
        public const string FilterFunctionIsEmpty = "FilterFunctionIsEmpty";
        public const string FilterFunctionIsNull = "FilterFunctionIsNull";
        public const string FilterFunctionLessThan = "FilterFunctionLessThan";
        public const string FilterFunctionLessThanOrEqualTo = "FilterFunctionLessThanOrEqualTo";
        public const string FilterFunctionNoFilter = "FilterFunctionNoFilter";
        public const string FilterFunctionNotBetween = "FilterFunctionNotBetween";
        public const string FilterFunctionNotEqualTo = "FilterFunctionNotEqualTo";
        public const string FilterFunctionNotIsEmpty = "FilterFunctionNotIsEmpty";
        public const string FilterFunctionNotIsNull = "FilterFunctionNotIsNull";
        public const string FilterFunctionStartsWith = "FilterFunctionStartsWith";
        public const string FilterFunctionToday = "FilterFunctionToday";
        public const string FilterFunctionYesterday = "FilterFunctionYesterday";
        public const string FilterFunctionsBetween = "FilterFunctionsBetween";
        public const string FilterFunctionsCustom = "FilterFunctionsCustom";
        public const string FilterLogicalOperatorAnd = "FilterLogicalOperatorAnd";
        public const string FilterLogicalOperatorOr = "FilterLogicalOperatorOr";
        public const string FilterMenuAvailableFilters = "FilterMenuAvailableFilters";
        public const string FilterMenuButtonCancel = "FilterMenuButtonCancel";
        public const string FilterMenuButtonOK = "FilterMenuButtonOK";
        public const string FilterMenuClearFilters = "FilterMenuClearFilters";
        public const string FilterMenuSearchBoxText = "FilterMenuSearchBoxText";
        public const string FilterMenuSelectionAll = "FilterMenuSelectionAll";
        public const string FilterMenuSelectionAllSearched = "FilterMenuSelectionAllSearched";
        public const string FilterMenuSelectionNotNull = "FilterMenuSelectionNotNull";
        public const string FilterMenuSelectionNull = "FilterMenuSelectionNull";
        public const string FilterOperatorBetween = "FilterOperatorBetween";
        public const string FilterOperatorContains = "FilterOperatorContains";
        public const string FilterOperatorCustom = "FilterOperatorCustom";
        public const string FilterOperatorDoesNotContain = "FilterOperatorDoesNotContain";
        public const string FilterOperatorEndsWith = "FilterOperatorEndsWith";
        public const string FilterOperatorEqualTo = "FilterOperatorEqualTo";
        public const string FilterOperatorGreaterThan = "FilterOperatorGreaterThan";
        public const string FilterOperatorGreaterThanOrEqualTo = "FilterOperatorGreaterThanOrEqualTo";
        public const string FilterOperatorIsContainedIn = "FilterOperatorIsContainedIn";
        public const string FilterOperatorIsEmpty = "FilterOperatorIsEmpty";
        public const string FilterOperatorIsLike = "FilterOperatorIsLike";
        public const string FilterOperatorIsNull = "FilterOperatorIsNull";
        public const string FilterOperatorLessThan = "FilterOperatorLessThan";
        public const string FilterOperatorLessThanOrEqualTo = "FilterOperatorLessThanOrEqualTo";
        public const string FilterOperatorNoFilter = "FilterOperatorNoFilter";
        public const string FilterOperatorNotBetween = "FilterOperatorNotBetween";
        public const string FilterOperatorNotEqualTo = "FilterOperatorNotEqualTo";
        public const string FilterOperatorNotIsContainedIn = "FilterOperatorNotIsContainedIn";
        public const string FilterOperatorNotIsEmpty = "FilterOperatorNotIsEmpty";
        public const string FilterOperatorNotIsLike = "FilterOperatorNotIsLike";
        public const string FilterOperatorNotIsNull = "FilterOperatorNotIsNull";
        public const string FilterOperatorStartsWith = "FilterOperatorStartsWith";
        public const string GroupByThisColumnMenuItem = "GroupByThisColumnMenuItem";
        public const string GroupingPanelDefaultMessage = "GroupingPanelDefaultMessage";
        public const string GroupingPanelHeader = "GroupingPanelHeader";
        public const string HideGroupMenuItem = "HideGroupMenuItem";
        public const string HideMenuItem = "HideMenuItem";
        public const string NoDataText = "NoDataText";
        public const string PasteMenuItem = "PasteMenuItem";
        public const string PinAtBottomMenuItem = "PinAtBottomMenuItem";
        public const string PinAtLeftMenuItem = "PinAtLeftMenuItem";
        public const string PinAtRightMenuItem = "PinAtRightMenuItem";
        public const string PinAtTopMenuItem = "PinAtTopMenuItem";
        public const string PinMenuItem = "PinMenuItem";
        public const string SortAscendingMenuItem = "SortAscendingMenuItem";
        public const string SortDescendingMenuItem = "SortDescendingMenuItem";
        public const string UngroupThisColumn = "UngroupThisColumn";
        public const string UnpinMenuItem = "UnpinMenuItem";
        public const string UnpinRowMenuItem = "UnpinRowMenuItem";
    }

    /// <summary>Texts of the grid: the id itself unless a subclass says otherwise.</summary>
    public class RadGridLocalizationProvider : LocalizationProvider<RadGridLocalizationProvider> { }
}
