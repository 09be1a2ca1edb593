/*
 * Adds the purchase note form's generic input components to a render tree. Each helper is a
 * generic method, so C# infers TValue, and TData for list components, from the value, callback and
 * expression the caller passes, and the form can open AdsSpinEdit, AdsDateEdit, AdsComboBox,
 * AdsCheckBox and DxRadioGroup without naming their type arguments. Every helper follows the same
 * order: open the component at seq, add each attribute at the sequence number passed with it, then
 * close the component. Blazor diffs render trees by sequence number, so the numbers each call site
 * passes must stay the same from one render to the next.
 */
#pragma warning disable ASP0006 // the sequence numbers come from the call sites, as in compiler-generated code
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm
{
    /// <summary>
    /// The generic component helpers that AlbaraCompraForm's render tree calls, one per call site, as
    /// the Razor compiler writes them: each opens its component and adds the attributes in the order
    /// that the call passes them.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Opens an AdsSpinEdit with a display format, spin buttons, Enabled and ReadOnly flags and
        /// a bound value. TValue is inferred from __arg5, __arg6 and __arg7 together, so they must
        /// agree: a decimal field, an EventCallback&lt;decimal&gt; and an
        /// Expression&lt;Func&lt;decimal&gt;&gt; give AdsSpinEdit&lt;decimal&gt;, and any mismatch
        /// fails to build.
        /// </summary>
        public static void CreateAdsSpinEdit_0<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, bool __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            // The name attribute goes through AddAttribute with an object value, while everything
            // after it is passed as a typed component parameter.
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ShowSpinButtons", __arg2);
            __builder.AddComponentParameter(__seq3, "Enabled", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same as CreateAdsSpinEdit_0 but with no DisplayFormat argument, so that parameter keeps
        /// whatever AdsSpinEdit has when it is not set, and each later sequence number sits one
        /// argument slot earlier.
        /// </summary>
        public static void CreateAdsSpinEdit_1<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, bool __arg1, int __seq2, bool __arg2, int __seq3, bool __arg3, int __seq4, TValue __arg4, int __seq5, EventCallback<TValue> __arg5, int __seq6, Expression<Func<TValue>> __arg6)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "ShowSpinButtons", __arg1);
            __builder.AddComponentParameter(__seq2, "Enabled", __arg2);
            __builder.AddComponentParameter(__seq3, "ReadOnly", __arg3);
            __builder.AddComponentParameter(__seq4, "Value", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueChanged", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueExpression", __arg6);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens an AdsDateEdit bound through Date, DateChanged and DateExpression instead of
        /// Value, with a display format and a ReadOnly flag. TValue comes from the date argument,
        /// so a DateTime field and a DateTime? field give two different component types.
        /// </summary>
        public static void CreateAdsDateEdit_2<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, TValue __arg3, int __seq4, EventCallback<TValue> __arg4, int __seq5, Expression<Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsDateEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ReadOnly", __arg2);
            __builder.AddComponentParameter(__seq3, "Date", __arg3);
            __builder.AddComponentParameter(__seq4, "DateChanged", __arg4);
            __builder.AddComponentParameter(__seq5, "DateExpression", __arg5);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens an AdsComboBox whose items come from Data. TData is inferred only from that
        /// IEnumerable and TValue only from the bound value, so the item type and the stored value
        /// type can differ. DropDownVisibleChanged carries a bool, and ChildContent is passed last,
        /// after the binding.
        /// </summary>
        public static void CreateAdsComboBox_3<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, IEnumerable<TData> __arg1, int __seq2, EventCallback<bool> __arg2, int __seq3, string __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7, int __seq8, RenderFragment __arg8)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "Data", __arg1);
            __builder.AddComponentParameter(__seq2, "DropDownVisibleChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "TextFieldFormat", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.AddComponentParameter(__seq8, "ChildContent", __arg8);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Like CreateAdsComboBox_3 but also passes SelectedItemChanged, an
        /// EventCallback&lt;TData&gt; that receives the chosen item rather than the bound value. No
        /// other combo-box helper here passes it.
        /// </summary>
        public static void CreateAdsComboBox_4<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, IEnumerable<TData> __arg1, int __seq2, EventCallback<bool> __arg2, int __seq3, EventCallback<TData> __arg3, int __seq4, string __arg4, int __seq5, bool __arg5, int __seq6, TValue __arg6, int __seq7, EventCallback<TValue> __arg7, int __seq8, Expression<Func<TValue>> __arg8, int __seq9, RenderFragment __arg9)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "Data", __arg1);
            __builder.AddComponentParameter(__seq2, "DropDownVisibleChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "SelectedItemChanged", __arg3);
            __builder.AddComponentParameter(__seq4, "TextFieldFormat", __arg4);
            __builder.AddComponentParameter(__seq5, "ReadOnly", __arg5);
            __builder.AddComponentParameter(__seq6, "Value", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueChanged", __arg7);
            __builder.AddComponentParameter(__seq8, "ValueExpression", __arg8);
            __builder.AddComponentParameter(__seq9, "ChildContent", __arg9);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same arguments in the same order as CreateAdsComboBox_3. It stays a separate method
        /// because each call site has its own helper, so TData and TValue are inferred for this
        /// call on their own.
        /// </summary>
        public static void CreateAdsComboBox_5<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, IEnumerable<TData> __arg1, int __seq2, EventCallback<bool> __arg2, int __seq3, string __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7, int __seq8, RenderFragment __arg8)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "Data", __arg1);
            __builder.AddComponentParameter(__seq2, "DropDownVisibleChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "TextFieldFormat", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.AddComponentParameter(__seq8, "ChildContent", __arg8);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens an AdsSpinEdit with only a display format, a ReadOnly flag and the bound value.
        /// Unlike CreateAdsSpinEdit_0 and _10 it passes no ShowSpinButtons or Enabled.
        /// </summary>
        public static void CreateAdsSpinEdit_6<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, TValue __arg3, int __seq4, EventCallback<TValue> __arg4, int __seq5, Expression<Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ReadOnly", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueExpression", __arg5);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsSpinEdit_6. The six attribute numbers __seq0 to __seq5 belong to
        /// name, DisplayFormat, ReadOnly, Value, ValueChanged and ValueExpression in that order,
        /// and the call site must keep passing them in that order.
        /// </summary>
        public static void CreateAdsSpinEdit_7<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, TValue __arg3, int __seq4, EventCallback<TValue> __arg4, int __seq5, Expression<Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ReadOnly", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueExpression", __arg5);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsSpinEdit_6. ValueExpression is an expression tree, not a
        /// delegate, so it is handed over without being run and names the bound member instead of
        /// reading its value.
        /// </summary>
        public static void CreateAdsSpinEdit_8<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, TValue __arg3, int __seq4, EventCallback<TValue> __arg4, int __seq5, Expression<Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ReadOnly", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueExpression", __arg5);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsSpinEdit_6. ReadOnly is a plain bool read when the call is made,
        /// so the field follows a change in read-only state only after the form renders again.
        /// </summary>
        public static void CreateAdsSpinEdit_9<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, TValue __arg3, int __seq4, EventCallback<TValue> __arg4, int __seq5, Expression<Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ReadOnly", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueExpression", __arg5);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same arguments and order as CreateAdsSpinEdit_0. Enabled and ReadOnly are separate
        /// booleans, so a call site can pass any of their four combinations.
        /// </summary>
        public static void CreateAdsSpinEdit_10<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, bool __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ShowSpinButtons", __arg2);
            __builder.AddComponentParameter(__seq3, "Enabled", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens an AdsComboBox with TextFieldFormat passed before DropDownVisibleChanged, the
        /// reverse of CreateAdsComboBox_3. Each sequence number follows its argument, so __seq2
        /// here belongs to the format string and __seq3 to the dropdown callback.
        /// </summary>
        public static void CreateAdsComboBox_11<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, IEnumerable<TData> __arg1, int __seq2, string __arg2, int __seq3, EventCallback<bool> __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7, int __seq8, RenderFragment __arg8)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "Data", __arg1);
            __builder.AddComponentParameter(__seq2, "TextFieldFormat", __arg2);
            __builder.AddComponentParameter(__seq3, "DropDownVisibleChanged", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.AddComponentParameter(__seq8, "ChildContent", __arg8);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsComboBox_11. The ChildContent RenderFragment is only passed as a
        /// parameter value and is not rendered by this helper.
        /// </summary>
        public static void CreateAdsComboBox_12<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, IEnumerable<TData> __arg1, int __seq2, string __arg2, int __seq3, EventCallback<bool> __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7, int __seq8, RenderFragment __arg8)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "Data", __arg1);
            __builder.AddComponentParameter(__seq2, "TextFieldFormat", __arg2);
            __builder.AddComponentParameter(__seq3, "DropDownVisibleChanged", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.AddComponentParameter(__seq8, "ChildContent", __arg8);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsSpinEdit_6. ValueChanged is an EventCallback, so when the spin
        /// edit invokes it the handler runs and the component that supplied the callback renders
        /// again, which is how the new value reaches the screen.
        /// </summary>
        public static void CreateAdsSpinEdit_13<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, TValue __arg3, int __seq4, EventCallback<TValue> __arg4, int __seq5, Expression<Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ReadOnly", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueExpression", __arg5);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsComboBox_11. Data is passed as the reference the caller holds, so
        /// replacing that list object before a render is enough to hand the combo box the new
        /// items.
        /// </summary>
        public static void CreateAdsComboBox_14<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, IEnumerable<TData> __arg1, int __seq2, string __arg2, int __seq3, EventCallback<bool> __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7, int __seq8, RenderFragment __arg8)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "Data", __arg1);
            __builder.AddComponentParameter(__seq2, "TextFieldFormat", __arg2);
            __builder.AddComponentParameter(__seq3, "DropDownVisibleChanged", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.AddComponentParameter(__seq8, "ChildContent", __arg8);
            __builder.CloseComponent();
        }

        /// <summary>
        /// The only AdsComboBox helper here that passes a TextFieldName string instead of
        /// TextFieldFormat, and the only one with no ChildContent argument, so it ends straight
        /// after ValueExpression.
        /// </summary>
        public static void CreateAdsComboBox_15<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, IEnumerable<TData> __arg1, int __seq2, string __arg2, int __seq3, EventCallback<bool> __arg3, int __seq4, bool __arg4, int __seq5, TValue __arg5, int __seq6, EventCallback<TValue> __arg6, int __seq7, Expression<Func<TValue>> __arg7)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "Data", __arg1);
            __builder.AddComponentParameter(__seq2, "TextFieldName", __arg2);
            __builder.AddComponentParameter(__seq3, "DropDownVisibleChanged", __arg3);
            __builder.AddComponentParameter(__seq4, "ReadOnly", __arg4);
            __builder.AddComponentParameter(__seq5, "Value", __arg5);
            __builder.AddComponentParameter(__seq6, "ValueChanged", __arg6);
            __builder.AddComponentParameter(__seq7, "ValueExpression", __arg7);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsSpinEdit_6. All attributes are added straight after
        /// OpenComponent, because RenderTreeBuilder accepts attribute frames only right after an
        /// element or component frame.
        /// </summary>
        public static void CreateAdsSpinEdit_16<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, string __arg1, int __seq2, bool __arg2, int __seq3, TValue __arg3, int __seq4, EventCallback<TValue> __arg4, int __seq5, Expression<Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, "DisplayFormat", __arg1);
            __builder.AddComponentParameter(__seq2, "ReadOnly", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.AddComponentParameter(__seq5, "ValueExpression", __arg5);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens a DevExpress DxRadioGroup with only Data and the bound value. Unlike the Ads
        /// helpers it passes no name attribute and no ReadOnly flag. TData and TValue are inferred
        /// separately, from the item list and from the value.
        /// </summary>
        public static void CreateDxRadioGroup_17<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, IEnumerable<TData> __arg0, int __seq1, TValue __arg1, int __seq2, EventCallback<TValue> __arg2, int __seq3, Expression<Func<TValue>> __arg3)
        {
            __builder.OpenComponent<global::DevExpress.Blazor.DxRadioGroup<TData, TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Data", __arg0);
            __builder.AddComponentParameter(__seq1, "Value", __arg1);
            __builder.AddComponentParameter(__seq2, "ValueChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "ValueExpression", __arg3);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens an AdsDateEdit with a display format and a bound Date only. It passes neither the
        /// name attribute nor ReadOnly, unlike CreateAdsDateEdit_2, so __seq0 here belongs to the
        /// format.
        /// </summary>
        public static void CreateAdsDateEdit_18<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, TValue __arg1, int __seq2, EventCallback<TValue> __arg2, int __seq3, Expression<Func<TValue>> __arg3)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsDateEdit<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "DisplayFormat", __arg0);
            __builder.AddComponentParameter(__seq1, "Date", __arg1);
            __builder.AddComponentParameter(__seq2, "DateChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "DateExpression", __arg3);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateAdsDateEdit_18. Its own helper lets this call site's date type be
        /// inferred independently of the other date fields.
        /// </summary>
        public static void CreateAdsDateEdit_19<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, TValue __arg1, int __seq2, EventCallback<TValue> __arg2, int __seq3, Expression<Func<TValue>> __arg3)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsDateEdit<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "DisplayFormat", __arg0);
            __builder.AddComponentParameter(__seq1, "Date", __arg1);
            __builder.AddComponentParameter(__seq2, "DateChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "DateExpression", __arg3);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens an AdsCheckBox bound through Checked, CheckedChanged and CheckedExpression. TValue
        /// comes from the Checked argument, so a bool field gives AdsCheckBox&lt;bool&gt;.
        /// </summary>
        public static void CreateAdsCheckBox_20<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, EventCallback<TValue> __arg1, int __seq2, Expression<Func<TValue>> __arg2)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsCheckBox<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Checked", __arg0);
            __builder.AddComponentParameter(__seq1, "CheckedChanged", __arg1);
            __builder.AddComponentParameter(__seq2, "CheckedExpression", __arg2);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Same shape as CreateDxRadioGroup_17, for a second radio group. A separate helper lets
        /// its types be inferred from its own Data and value.
        /// </summary>
        public static void CreateDxRadioGroup_21<TData, TValue>(RenderTreeBuilder __builder, int seq, int __seq0, IEnumerable<TData> __arg0, int __seq1, TValue __arg1, int __seq2, EventCallback<TValue> __arg2, int __seq3, Expression<Func<TValue>> __arg3)
        {
            __builder.OpenComponent<global::DevExpress.Blazor.DxRadioGroup<TData, TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Data", __arg0);
            __builder.AddComponentParameter(__seq1, "Value", __arg1);
            __builder.AddComponentParameter(__seq2, "ValueChanged", __arg2);
            __builder.AddComponentParameter(__seq3, "ValueExpression", __arg3);
            __builder.CloseComponent();
        }
    }
}
