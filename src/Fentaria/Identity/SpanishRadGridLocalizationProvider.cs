/*
 * Supplies Spanish text for RadGridView filter menus, custom and composite filter dialogs, context
 * menus, conditional formatting and grouping by mapping each RadGridStringId to a fixed string in
 * one switch. Any id without a case falls through to the base provider, so unlisted strings still
 * appear, only without a Spanish translation. The class takes effect only once an instance is set
 * as the grid's current localization provider.
 */
using Telerik.WinControls.UI.Localization;

namespace Fentaria.Identity
{
    public class SpanishRadGridLocalizationProvider : RadGridLocalizationProvider
    {
       /// <summary>
       /// Receives a string id and returns the Spanish text for the ids listed below; for every
       /// other id it returns the base provider's result unchanged.
       /// </summary>
       public override string GetLocalizedString(string id)
        {
            // Case labels are RadGridStringId constants, and C# rejects duplicate case values, so
            // each id can be mapped only once; adding an id that is already listed will not
            // compile.
            switch (id)
            {
                // Function and operator ids come in pairs that return identical text; when
                // changing the wording of one, change its twin too so the filter choice reads the
                // same wherever either id is requested.
                case RadGridStringId.FilterFunctionsBetween:
                    return "Entre";
                case RadGridStringId.FilterOperatorBetween:
                    return "Entre";

                case RadGridStringId.FilterFunctionContains:
                    return "Contiene";
                case RadGridStringId.FilterOperatorContains:
                    return "Contiene";

                case RadGridStringId.FilterFunctionDoesNotContain:
                    return "No Contiene";
                case RadGridStringId.FilterOperatorDoesNotContain:
                    return "No Contiene";

                case RadGridStringId.FilterFunctionEndsWith:
                    return "Termina con";
                case RadGridStringId.FilterOperatorEndsWith:
                    return "Termina con";

                case RadGridStringId.FilterFunctionEqualTo:
                    return "Iguales";
                case RadGridStringId.FilterOperatorEqualTo:
                    return "Iguales";

                case RadGridStringId.FilterFunctionGreaterThan:
                    return "Mayor que";
                case RadGridStringId.FilterOperatorGreaterThan:
                    return "Mayor que";

                case RadGridStringId.FilterFunctionGreaterThanOrEqualTo:
                    return "Mayor o igual a";
                case RadGridStringId.FilterOperatorGreaterThanOrEqualTo:
                    return "Mayor o igual a";

                // Empty and null keep distinct words, vacío and Nulo, which keeps the two filters
                // distinguishable in any list that shows both.
                case RadGridStringId.FilterFunctionIsEmpty:
                    return "Es vacío";
                case RadGridStringId.FilterOperatorIsEmpty:
                    return "Es vacío";

                case RadGridStringId.FilterFunctionIsNull:
                    return "Es Nulo";
                case RadGridStringId.FilterOperatorIsNull:
                    return "Es Nulo";

                case RadGridStringId.FilterFunctionLessThan:
                    return "Menor que";
                case RadGridStringId.FilterOperatorLessThan:
                    return "Menor que";

                case RadGridStringId.FilterFunctionLessThanOrEqualTo:
                    return "Menor o igual a";
                case RadGridStringId.FilterOperatorLessThanOrEqualTo:
                    return "Menor o igual a";

                case RadGridStringId.FilterFunctionNoFilter:
                    return "Sin filtro";
                case RadGridStringId.FilterOperatorNoFilter:
                    return "Sin filtro";

                case RadGridStringId.FilterFunctionNotBetween:
                    return "No entre";
                case RadGridStringId.FilterOperatorNotBetween:
                    return "No entre";

                case RadGridStringId.FilterFunctionNotEqualTo:
                    return "No igual a";
                case RadGridStringId.FilterOperatorNotEqualTo:
                    return "No igual a";

                // From here the not-empty and not-null entries map only the FilterFunction ids;
                // their FilterOperator counterparts are listed further down with their own
                // wording, No vacío and No nulo.
                case RadGridStringId.FilterFunctionNotIsEmpty:
                    return "No es vacio";

                case RadGridStringId.FilterFunctionNotIsNull:
                    return "No es Nulo";

                // StartsWith likewise maps only the function id here; FilterOperatorStartsWith is
                // mapped later to Comienza Con, so the two ids return different text.
                case RadGridStringId.FilterFunctionStartsWith:
                    return "Empieza con";
                // FilterFunctionsCustom, CustomFilterMenuItem and FilterOperatorCustom all return
                // Personalizado, so the custom filter entry carries the same label wherever it is
                // reached.
                case RadGridStringId.FilterFunctionsCustom:
                    return "Personalizado";

                case RadGridStringId.CustomFilterMenuItem:
                    return "Personalizado";
                // The caption keeps its English wording and the {0} composite-format placeholder;
                // if the grid passes this text through string.Format, removing {0} drops the
                // inserted value, and adding {1} without a second argument would throw a
                // FormatException.
                case RadGridStringId.CustomFilterDialogCaption:
                    return "RadGridView Filter Dialog [{0}]";
                case RadGridStringId.CustomFilterDialogLabel:
                    return "Mostrar filas:";
                // Y and O label the and/or choice in the custom filter dialog; the same letters
                // are returned for FilterLogicalOperatorAnd and FilterLogicalOperatorOr further
                // down.
                case RadGridStringId.CustomFilterDialogRbAnd:
                    return "Y";
                case RadGridStringId.CustomFilterDialogRbOr:
                    return "O";
                // OK is left unchanged here and in the other dialogs, while every Cancel id
                // returns Cancelar.
                case RadGridStringId.CustomFilterDialogBtnOk:
                    return "OK";
                case RadGridStringId.CustomFilterDialogBtnCancel:
                    return "Cancelar";

                    case RadGridStringId.AddNewRowString:
                    return "Haga clic aquí para añadir una nueva fila";
                // Context-menu labels from here down are plain strings with no placeholders, so
                // their wording can change without affecting any formatting.
                case RadGridStringId.ClearValueMenuItem:
                    return "Limpiar Valores";
                case RadGridStringId.DeleteRowMenuItem:
                    return "Eliminar Fila";
                case RadGridStringId.SortAscendingMenuItem:
                    return "Orden ascendente";
                case RadGridStringId.SortDescendingMenuItem:
                    return "Orden descendiente";
                case RadGridStringId.ClearSortingMenuItem:
                    return "Limpiar Orden";
                case RadGridStringId.ConditionalFormattingMenuItem:
                    return "Formato Condicional";
                // Grouping and ungrouping a column have separate ids, so each state needs its own
                // entry.
                case RadGridStringId.GroupByThisColumnMenuItem:
                    return "Agrupar por esta columna";

                case RadGridStringId.UngroupThisColumn:
                    return "Desagrupar esta columna";

                case RadGridStringId.ColumnChooserMenuItem:
                    return "Selector columnas";

                case RadGridStringId.HideMenuItem:
                    return "Ocultar columna";
                case RadGridStringId.UnpinMenuItem:
                    return "Desfijar columna";

                // PinMenuItem gets the bare verb Fijar, and each direction id adds Izquierda,
                // Derecha, Arriba or Abajo to it; a new pin direction should follow the same
                // pattern.
                case RadGridStringId.PinMenuItem:
                    return "Fijar";
                case RadGridStringId.PinAtLeftMenuItem:
                    return "Fijar Izquierda";
                case RadGridStringId.PinAtRightMenuItem:
                    return "Fijar Derecha";
                case RadGridStringId.PinAtTopMenuItem:
                    return "Fijar Arriba";
                case RadGridStringId.PinAtBottomMenuItem:
                    return "Fijar Abajo";

                case RadGridStringId.BestFitMenuItem:
                    return "Mejor Fijado";
                case RadGridStringId.PasteMenuItem:
                    return "Pegar";
                case RadGridStringId.EditMenuItem:
                    return "Editar";
                case RadGridStringId.CopyMenuItem:
                    return "Copiar";
                case RadGridStringId.CutMenuItem:
                    return "Cortar";
                // The conditional-formatting dialog ids from here to the Aplicar button cover its
                // caption, labels, group boxes and buttons; the caption text ends with a trailing
                // space, which is returned as is.
                case RadGridStringId.ConditionalFormattingCaption:
                    return "Administrador de reglas Formato condicional ";
                case RadGridStringId.ConditionalFormattingLblColumn:
                    return "Formato celdas con";
                case RadGridStringId.ConditionalFormattingLblName:
                    return "Nombre Regla";
                case RadGridStringId.ConditionalFormattingLblType:
                    return "Valor Celda";
                case RadGridStringId.ConditionalFormattingLblValue1:
                    return "Valor 1";
                case RadGridStringId.ConditionalFormattingLblValue2:
                    return "Valor 2";
                case RadGridStringId.ConditionalFormattingGrpConditions:
                    return "Reglas";
                case RadGridStringId.ConditionalFormattingGrpProperties:
                    return "Propiedades Regla";
                case RadGridStringId.ConditionalFormattingChkApplyToRow:
                    return "Aplicar este formato a toda la fila";
                case RadGridStringId.ConditionalFormattingBtnAdd:
                    return "Adicionar nueva regla";
                case RadGridStringId.ConditionalFormattingBtnRemove:
                    return "Eliminar";
                case RadGridStringId.ConditionalFormattingBtnOK:
                    return "OK";
                case RadGridStringId.ConditionalFormattingBtnCancel:
                    return "Cancelar";
                case RadGridStringId.ConditionalFormattingBtnApply:
                    return "Aplicar";

                // Column chooser caption and message; the message embeds two \n breaks, so it
                // renders on three lines wherever the control honours newlines.
                case RadGridStringId.ColumnChooserFormCaption:
                    return "Seleccionar Columna";
                case RadGridStringId.ColumnChooserFormMessage:
                    return "Arrastre un encabezado de columna del \ngrid aquí para sacarlo de \nla vista actual.";
                
                // The composite filter patterns keep the bracketed tokens [Value1] and [Value2]
                // untranslated; keep them spelled exactly as shown, since they stand for the
                // entered values and only the words around them are Spanish.
                case RadGridStringId.CompositeFilterFormErrorCaption:
                    return "Error Filtro";
                case RadGridStringId.CompositeFilterFunctionPatternChooseOne:
                    return "[Elija uno]";
                case RadGridStringId.CompositeFilterFunctionPatternContainsValue1:
                    return "contiene [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternDoesNotContainValue1:
                    return "no contiene [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternEndsWithValue1:
                    return "termina con [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternEqualToValue1:
                    return "igual a [Value1]";
                // The between pattern needs both tokens, [Value1] then [Value2], in the order the
                // id name lists them.
                case RadGridStringId.CompositeFilterFunctionPatternIsBetweenValue1AndValue2:
                    return "entre [Value1] y [Value2]";
                case RadGridStringId.CompositeFilterFunctionPatternIsGreaterThanValue1:
                    return "es mayor que [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternIsGreaterThanOrEqualValue1:
                    return "es mayor o igual que [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternIsLessThanValue1:
                    return "es menor que [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternIsLessThanOrEqualToValue1:
                    return "es menor o igual que [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternIsNotBetweenValue1AndValue1:
                    return "no está entre [Value1] y [Value2]";
                case RadGridStringId.CompositeFilterFunctionPatternIsNotEqualToValue1:
                    return "no es igual a [Value1]";
                case RadGridStringId.CompositeFilterFunctionPatternRuleAppliesOn:
                    return "Regla se aplica a ";
                case RadGridStringId.CompositeFilterFunctionPatternStartsWithValue1:
                    return "comienza con [Value1]";
                // CustomFilterDialogCheckBoxNot returns No, while FilterCompositeNotOperator
                // returns upper-case NO, so the two negation labels differ in case.
                case RadGridStringId.CustomFilterDialogCheckBoxNot:
                    return "No";
                case RadGridStringId.CustomFilterDialogFalse:
                    return "Falso";
                // True and false dialog labels are display text only; changing them does not
                // change how the grid compares boolean values.
                case RadGridStringId.CustomFilterDialogTrue:
                    return "Verdad";
                case RadGridStringId.FilterCompositeNotOperator:
                    return "NO";
                // These repeat the Y and O letters of the custom filter dialog, so the logical
                // operators read the same in both places.
                case RadGridStringId.FilterLogicalOperatorAnd:
                    return "Y";
                case RadGridStringId.FilterLogicalOperatorOr:
                    return "O";
                case RadGridStringId.FilterMenuAvailableFilters:
                    return "Filtros Disponibles";
                case RadGridStringId.FilterMenuButtonCancel:
                    return "Cancelar";
                case RadGridStringId.FilterMenuButtonOK:
                    return "OK";
                case RadGridStringId.FilterMenuClearFilters:
                    return "Limpiar filtros";
                case RadGridStringId.FilterMenuSearchBoxText:
                    return "Buscar...";
                case RadGridStringId.FilterMenuSelectionAll:
                    return "Todos";
                case RadGridStringId.FilterMenuSelectionAllSearched:
                    return "Todos resultados búsqueda";
                case RadGridStringId.FilterMenuSelectionNotNull:
                    return "No nulo";
                case RadGridStringId.FilterMenuSelectionNull:
                    return "nulo";
                case RadGridStringId.FilterOperatorCustom:
                    return "Personalizado";
                // Like and No like keep the English keyword; only the negation is translated.
                case RadGridStringId.FilterOperatorIsLike:
                    return "Like";
                case RadGridStringId.FilterOperatorNotIsContainedIn:
                    return "No contenida en";
                case RadGridStringId.FilterOperatorNotIsEmpty:
                    return "No vacío";
                case RadGridStringId.FilterOperatorNotIsLike:
                    return "No like";
                case RadGridStringId.FilterOperatorNotIsNull:
                    return "No nulo";
                case RadGridStringId.FilterOperatorStartsWith:
                    return "Comienza Con";
                case RadGridStringId.GroupingPanelDefaultMessage:
                    return "Arrastre una columna aquí para agrupar.";
                case RadGridStringId.GroupingPanelHeader:
                    return "Grupo por:";
                case RadGridStringId.NoDataText:
                    return "No hay datos para mostrar";
                case RadGridStringId.UnpinRowMenuItem:
	                return "No fijar columna";
                case RadGridStringId.FilterOperatorIsContainedIn:
                    return "Encontrado en";
                // Date filter entries: only the labels are set here, and the periods that today,
                // yesterday and the last seven days select are not defined by this text.
                case RadGridStringId.FilterByDate:
                    return "Filtrar por fechas específicas:";
                case RadGridStringId.FilterFunctionToday:
                    return "Hoy";
                case RadGridStringId.FilterFunctionYesterday:
                    return "Ayer";
                case RadGridStringId.FilterFunctionDuringLast7days:
                    return "Durante los últimos 7 días";
                case RadGridStringId.HideGroupMenuItem:
                    return "Ocultar grupo";
                // Conditional-formatting entries for expression rules;
                // ConditionalFormattingMenuItemExpression and
                // ConditionalFormattingTextBoxExpression both return Expresión.
                case RadGridStringId.ConditionalFormattingSortAlphabetically:
                    return "Ordenar columnas alfabéticamente";
                case RadGridStringId.ConditionalFormattingChkApplyOnSelectedRows:
                    return "Aplicar este formato si se selecciona la fila";
                case RadGridStringId.ConditionalFormattingConditionColumn:
                    return "Condición";
                case RadGridStringId.ConditionalFormattingMenuItemExpression:
                    return "Expresión";
                case RadGridStringId.ConditionalFormattingLblFormat:
                    return "Formato";
                case RadGridStringId.ConditionalFormattingBtnExpression:
                    return "Editor Expresión";
                case RadGridStringId.ConditionalFormattingTextBoxExpression:
                    return "Expresión";
                // Any id not matched above, including ids the grid defines but this switch omits,
                // gets the base provider's text, so a missing translation shows the default
                // wording rather than an empty label.
                default:
                    return base.GetLocalizedString(id);
            }
        }  
    }
}
