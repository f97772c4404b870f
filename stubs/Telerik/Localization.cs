// Stand-in for Telerik UI for WinForms: localisation providers. LocalizationProvider<T> holds the
// current provider of each kind; RadGridLocalizationProvider and RadMessageLocalizationProvider give
// the English text of each string id, and subclasses (the program's Spanish providers) override
// GetLocalizedString.
using System;
using System.Collections.Generic;

namespace Telerik.WinControls.Localization
{
    /// <summary>Holds the provider the controls ask for their texts.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
    {
        private static T _current;

        public static event EventHandler CurrentProviderChanged;

        public static T CurrentProvider
        {
            get { return _current ?? (_current = new T()); }
            set
            {
                _current = value;
                CurrentProviderChanged?.Invoke(value, EventArgs.Empty);
            }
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

    /// <summary>English captions of the RadMessageBox buttons.</summary>
    public class RadMessageLocalizationProvider : LocalizationProvider<RadMessageLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadMessageControlStringId.Abort: return "Abort";
                case RadMessageControlStringId.Cancel: return "Cancel";
                case RadMessageControlStringId.Ignore: return "Ignore";
                case RadMessageControlStringId.No: return "No";
                case RadMessageControlStringId.OK: return "OK";
                case RadMessageControlStringId.Retry: return "Retry";
                case RadMessageControlStringId.Yes: return "Yes";
                default: return base.GetLocalizedString(id);
            }
        }
    }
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

    /// <summary>English texts of the grid.</summary>
    public class RadGridLocalizationProvider : LocalizationProvider<RadGridLocalizationProvider>
    {
        private static readonly Dictionary<string, string> English = new Dictionary<string, string>
        {
            { RadGridStringId.AddNewRowString, "Click here to add a new row" },
            { RadGridStringId.BestFitMenuItem, "Best Fit" },
            { RadGridStringId.ClearSortingMenuItem, "Clear Sorting" },
            { RadGridStringId.ClearValueMenuItem, "Clear Value" },
            { RadGridStringId.ColumnChooserFormCaption, "Column Chooser" },
            { RadGridStringId.ColumnChooserFormMessage, "Drag a column header from the\ngrid here to remove it from\nthe current view." },
            { RadGridStringId.ColumnChooserMenuItem, "Column Chooser" },
            { RadGridStringId.CompositeFilterFormErrorCaption, "Filter Error" },
            { RadGridStringId.CompositeFilterFunctionPatternChooseOne, "[Choose one]" },
            { RadGridStringId.CompositeFilterFunctionPatternContainsValue1, "contains [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternDoesNotContainValue1, "does not contain [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternEndsWithValue1, "ends with [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternEqualToValue1, "equals [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternIsBetweenValue1AndValue2, "is between [Value1] and [Value2]" },
            { RadGridStringId.CompositeFilterFunctionPatternIsGreaterThanOrEqualValue1, "is greater than or equal to [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternIsGreaterThanValue1, "is greater than [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternIsLessThanOrEqualToValue1, "is less than or equal to [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternIsLessThanValue1, "is less than [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternIsNotBetweenValue1AndValue1, "is not between [Value1] and [Value2]" },
            { RadGridStringId.CompositeFilterFunctionPatternIsNotEqualToValue1, "is not equal to [Value1]" },
            { RadGridStringId.CompositeFilterFunctionPatternRuleAppliesOn, "Rule applies on: " },
            { RadGridStringId.CompositeFilterFunctionPatternStartsWithValue1, "starts with [Value1]" },
            { RadGridStringId.ConditionalFormattingBtnAdd, "Add new rule" },
            { RadGridStringId.ConditionalFormattingBtnApply, "Apply" },
            { RadGridStringId.ConditionalFormattingBtnCancel, "Cancel" },
            { RadGridStringId.ConditionalFormattingBtnExpression, "Expression editor" },
            { RadGridStringId.ConditionalFormattingBtnOK, "OK" },
            { RadGridStringId.ConditionalFormattingBtnRemove, "Remove" },
            { RadGridStringId.ConditionalFormattingCaption, "Conditional Formatting Rules Manager" },
            { RadGridStringId.ConditionalFormattingChkApplyOnSelectedRows, "Apply this format if the row is selected" },
            { RadGridStringId.ConditionalFormattingChkApplyToRow, "Apply this formatting to the entire row" },
            { RadGridStringId.ConditionalFormattingConditionColumn, "Condition" },
            { RadGridStringId.ConditionalFormattingGrpConditions, "Rules" },
            { RadGridStringId.ConditionalFormattingGrpProperties, "Rule Properties" },
            { RadGridStringId.ConditionalFormattingLblColumn, "Format only cells with" },
            { RadGridStringId.ConditionalFormattingLblFormat, "Format" },
            { RadGridStringId.ConditionalFormattingLblName, "Rule name" },
            { RadGridStringId.ConditionalFormattingLblType, "Cell value" },
            { RadGridStringId.ConditionalFormattingLblValue1, "Value 1" },
            { RadGridStringId.ConditionalFormattingLblValue2, "Value 2" },
            { RadGridStringId.ConditionalFormattingMenuItem, "Conditional Formatting" },
            { RadGridStringId.ConditionalFormattingMenuItemExpression, "Expression" },
            { RadGridStringId.ConditionalFormattingSortAlphabetically, "Sort columns alphabetically" },
            { RadGridStringId.ConditionalFormattingTextBoxExpression, "Expression:" },
            { RadGridStringId.CopyMenuItem, "Copy" },
            { RadGridStringId.CustomFilterDialogBtnCancel, "Cancel" },
            { RadGridStringId.CustomFilterDialogBtnOk, "OK" },
            { RadGridStringId.CustomFilterDialogCaption, "RadGridView Filter Dialog [{0}]" },
            { RadGridStringId.CustomFilterDialogCheckBoxNot, "Not" },
            { RadGridStringId.CustomFilterDialogFalse, "False" },
            { RadGridStringId.CustomFilterDialogLabel, "Show rows where:" },
            { RadGridStringId.CustomFilterDialogRbAnd, "And" },
            { RadGridStringId.CustomFilterDialogRbOr, "Or" },
            { RadGridStringId.CustomFilterDialogTrue, "True" },
            { RadGridStringId.CustomFilterMenuItem, "Custom" },
            { RadGridStringId.CutMenuItem, "Cut" },
            { RadGridStringId.DeleteRowMenuItem, "Delete Row" },
            { RadGridStringId.EditMenuItem, "Edit" },
            { RadGridStringId.FilterByDate, "Filter by specific dates:" },
            { RadGridStringId.FilterCompositeNotOperator, "NOT" },
            { RadGridStringId.FilterFunctionContains, "Contains" },
            { RadGridStringId.FilterFunctionDoesNotContain, "Does not contain" },
            { RadGridStringId.FilterFunctionDuringLast7days, "During last 7 days" },
            { RadGridStringId.FilterFunctionEndsWith, "Ends with" },
            { RadGridStringId.FilterFunctionEqualTo, "Equals" },
            { RadGridStringId.FilterFunctionGreaterThan, "Greater than" },
            { RadGridStringId.FilterFunctionGreaterThanOrEqualTo, "Greater than or equal to" },
            { RadGridStringId.FilterFunctionIsEmpty, "Is empty" },
            { RadGridStringId.FilterFunctionIsNull, "Is null" },
            { RadGridStringId.FilterFunctionLessThan, "Less than" },
            { RadGridStringId.FilterFunctionLessThanOrEqualTo, "Less than or equal to" },
            { RadGridStringId.FilterFunctionNoFilter, "No filter" },
            { RadGridStringId.FilterFunctionNotBetween, "Not between" },
            { RadGridStringId.FilterFunctionNotEqualTo, "Not equal to" },
            { RadGridStringId.FilterFunctionNotIsEmpty, "Is not empty" },
            { RadGridStringId.FilterFunctionNotIsNull, "Is not null" },
            { RadGridStringId.FilterFunctionStartsWith, "Starts with" },
            { RadGridStringId.FilterFunctionToday, "Today" },
            { RadGridStringId.FilterFunctionYesterday, "Yesterday" },
            { RadGridStringId.FilterFunctionsBetween, "Between" },
            { RadGridStringId.FilterFunctionsCustom, "Custom" },
            { RadGridStringId.FilterLogicalOperatorAnd, "AND" },
            { RadGridStringId.FilterLogicalOperatorOr, "OR" },
            { RadGridStringId.FilterMenuAvailableFilters, "Available Filters" },
            { RadGridStringId.FilterMenuButtonCancel, "Cancel" },
            { RadGridStringId.FilterMenuButtonOK, "OK" },
            { RadGridStringId.FilterMenuClearFilters, "Clear Filter" },
            { RadGridStringId.FilterMenuSearchBoxText, "Search..." },
            { RadGridStringId.FilterMenuSelectionAll, "All" },
            { RadGridStringId.FilterMenuSelectionAllSearched, "All Search Results" },
            { RadGridStringId.FilterMenuSelectionNotNull, "Not Null" },
            { RadGridStringId.FilterMenuSelectionNull, "Null" },
            { RadGridStringId.FilterOperatorBetween, "Between" },
            { RadGridStringId.FilterOperatorContains, "Contains" },
            { RadGridStringId.FilterOperatorCustom, "Custom" },
            { RadGridStringId.FilterOperatorDoesNotContain, "NotContains" },
            { RadGridStringId.FilterOperatorEndsWith, "EndsWith" },
            { RadGridStringId.FilterOperatorEqualTo, "Equals" },
            { RadGridStringId.FilterOperatorGreaterThan, "GreaterThan" },
            { RadGridStringId.FilterOperatorGreaterThanOrEqualTo, "GreaterThanOrEquals" },
            { RadGridStringId.FilterOperatorIsContainedIn, "ContainedIn" },
            { RadGridStringId.FilterOperatorIsEmpty, "IsEmpty" },
            { RadGridStringId.FilterOperatorIsLike, "Like" },
            { RadGridStringId.FilterOperatorIsNull, "IsNull" },
            { RadGridStringId.FilterOperatorLessThan, "LessThan" },
            { RadGridStringId.FilterOperatorLessThanOrEqualTo, "LessThanOrEquals" },
            { RadGridStringId.FilterOperatorNoFilter, "No filter" },
            { RadGridStringId.FilterOperatorNotBetween, "NotBetween" },
            { RadGridStringId.FilterOperatorNotEqualTo, "NotEquals" },
            { RadGridStringId.FilterOperatorNotIsContainedIn, "NotContainedIn" },
            { RadGridStringId.FilterOperatorNotIsEmpty, "NotEmpty" },
            { RadGridStringId.FilterOperatorNotIsLike, "NotLike" },
            { RadGridStringId.FilterOperatorNotIsNull, "NotNull" },
            { RadGridStringId.FilterOperatorStartsWith, "StartsWith" },
            { RadGridStringId.GroupByThisColumnMenuItem, "Group by this column" },
            { RadGridStringId.GroupingPanelDefaultMessage, "Drag a column here to group by this column." },
            { RadGridStringId.GroupingPanelHeader, "Group by:" },
            { RadGridStringId.HideGroupMenuItem, "Hide Group" },
            { RadGridStringId.HideMenuItem, "Hide Column" },
            { RadGridStringId.NoDataText, "No data to display" },
            { RadGridStringId.PasteMenuItem, "Paste" },
            { RadGridStringId.PinAtBottomMenuItem, "Pin at bottom" },
            { RadGridStringId.PinAtLeftMenuItem, "Pin at left" },
            { RadGridStringId.PinAtRightMenuItem, "Pin at right" },
            { RadGridStringId.PinAtTopMenuItem, "Pin at top" },
            { RadGridStringId.PinMenuItem, "Pinned state" },
            { RadGridStringId.SortAscendingMenuItem, "Sort Ascending" },
            { RadGridStringId.SortDescendingMenuItem, "Sort Descending" },
            { RadGridStringId.UngroupThisColumn, "Ungroup this column" },
            { RadGridStringId.UnpinMenuItem, "Unpin Column" },
            { RadGridStringId.UnpinRowMenuItem, "Unpin Row" },
        };

        public override string GetLocalizedString(string id)
        {
            return id != null && English.TryGetValue(id, out var text) ? text : base.GetLocalizedString(id);
        }
    }
}
