using System.Collections.Generic;
using System.Linq;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// UI control base class.
    /// </summary>
    public class SymbologyUIControlBase : UserControl
    {
        /// <summary>
        /// Event on changed symbology property.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> SymbologyPropertyChanged;

        /// <summary>
        /// Event on changing symbology property.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> SymbologyPropertyChanging;

        /// <summary>
        /// Property data.
        /// </summary>
        private ISymbologyUIControlData _symbolBase;
        /// <summary>
        /// False while a data object is being pushed into the controls, so control change events
        /// raised by that push are not reported as user edits.
        /// </summary>
        private bool _bUIDataHaveSet = false;
        /// <summary>
        /// Starts true; cleared only for the duration of InitialControl so that events raised while
        /// InitControl builds child controls are swallowed.
        /// </summary>
        private bool _bInitialized = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SymbologyUIControlBase()
        {
            InitializeComponent();

            // New controls report changes to SymbologyPropertyChanged by default; set BindingMode
            // to false to only get SymbologyPropertyChanging.
            this.BindingMode = true;
        }
        /// <summary>
        /// InitialControl
        /// </summary>
        public void InitialControl()
        {
            // Order matters: the flag must be down before InitControl runs and raised again after,
            // otherwise initial control setup would fire change events.
            _bInitialized = false;
            InitControl();
            _bInitialized = true;
        }
        /// <summary>
        /// Initial control
        /// </summary>
        protected virtual void InitControl()
        {

        }
        /// <summary>
        /// Disable basic symbol control
        /// </summary>
        /// <param name="control"></param>
        /// <param name="disableFlags"></param>
        internal virtual void DisableControl(DisableControlElement control, BasicSymbolControlFlags disableFlags)
        {

        }
        /// <summary>
        /// Set data to UI
        /// </summary>
        /// <param name="uiData"></param>
        protected virtual void SetDataToUI(ISymbologyUIControlData uiData)
        {

        }
        /// <summary>
        /// Preprocess set data, for initilize control and so on.
        /// </summary>
        /// <param name="uiData"></param>
        protected virtual void PrepareSetData(ISymbologyUIControlData uiData)
        {

        }
  
        /// <summary>
        /// Get all subcontrols in a control.
        /// </summary>
        /// <param name="parentControl">Parent control.</param>
        /// <returns>List of subcontrols.</returns>
        protected void GetAllSubControls(Control parentControl, List<Control> controls)
        {
            // Recursion stops at a null parent, which also covers children that are not Control
            // instances, since "as Control" yields null for them.
            if (parentControl != null && parentControl.Controls != null)
            {
                foreach (var control in parentControl.Controls)
                {
                    // A non-Control child is added as null to the list, so callers must tolerate
                    // null entries.
                    controls.Add(control as Control);
                    GetAllSubControls(control as Control, controls);
                }
            }
        }

        /// <summary>
        /// Begin set data to UI. It is controlling event handler issue.
        /// </summary>
        protected void BeginSetData()
        {
            _bUIDataHaveSet = false;
        }

        /// <summary>
        /// End set data to UI. It is controlling event handler issue.
        /// </summary>
        protected void EndSetData()
        {
            _bUIDataHaveSet = true;
        }

        /// <summary>
        /// Get UI has set data or not.
        /// </summary>
        protected bool HasDataSet
        {
            get
            {
                return _bUIDataHaveSet;
            }
        }

        /// <summary>
        /// Get symbology data from UI.
        /// </summary>
        protected virtual ISymbologyUIControlData GetDataFromUI()
        {
            // The base returns the stored object unchanged; derived controls write edits straight
            // into it, so no copy is made here.
            return this.SymbologyProperty;
        }

        #region Public properties and methods
        /// <summary>
        /// Get or set binding control change to symbology.
        /// </summary>
        public bool BindingMode { get; set; }

        /// <summary>
        /// Apply control change.
        /// </summary>
        public virtual void ApplyUIChange()
        {
            // The result is discarded; this call exists so that overrides of GetDataFromUI can
            // push pending UI values into the data object.
            GetDataFromUI();
        }

        /// <summary>
        /// Validation method, if property show/hide or disable/enable depend on other property value, this method can handle it.
        /// </summary>
        /// <param name="msg">Out message, used for show error message.</param>
        /// <returns>Is it valid for validation.</returns>
        public virtual bool Validation(out string msg)
        {
            msg = string.Empty;
            return true;
        }

        /// <summary>
        /// Get or set UI control data.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Bindable(false),
        Browsable(false)]
        public virtual ISymbologyUIControlData SymbologyProperty
        {
            get
            {
                return _symbolBase;
            }
            set
            {
                // A null value is ignored and the previous data object stays in place, so the
                // property can never be reset to null.
                if (value == null)
                    return;

                //prepare
                BeginSetData();
                // Runs before SetDataToUI so that items such as combo box entries exist before a
                // selection is made from the data.
                PrepareSetData(value);
                //set to ui
                SetDataToUI(value);

                //save
                _symbolBase = value;
                // Change events are re-enabled only after the new object is stored, so handlers
                // firing later always read the new data.
                EndSetData();
            }
        }
        /// <summary>
        /// ChangeVisible
        /// </summary>
        /// <param name="visible"></param>
        public virtual void ChangeVisible(bool visible)
        {
           
        }
        /// <summary>
        /// On property got or set.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
        }
        #endregion

        #region Protected methods
        private void SymbologyUIControlBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
        /// <summary>
        /// On Symbology Property Changed.
        /// </summary>
        protected void OnSymbologyPropertyChanged(string propertyName)
        {
            // All three gates must hold: data loaded, binding on and not initializing.
            // SymbologyPropertyChanging ignores BindingMode.
            if (SymbologyPropertyChanged != null && _bUIDataHaveSet && this.BindingMode && _bInitialized)
                SymbologyPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// OnUIControlValueChanged
        /// </summary>
        protected void OnUIControlValueChanged(string propertyName)
        {
            if (SymbologyPropertyChanging != null && _bUIDataHaveSet && _bInitialized)
                SymbologyPropertyChanging(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// When control changed, used for controlling event handler.
        /// </summary>
        /// <param name="actionSetChangedValue">Handler.</param>
        /// <param name="propertyName">Property name.</param>
        protected void ControlChanged(Action actionSetChangedValue, string propertyName = null)
        {
            // Edits made while data is being set or while initializing are dropped entirely,
            // including the setter action, so the data object is not written from its own load.
            if (_bInitialized && _bUIDataHaveSet)
            {
                // Changing is raised before the value is written and Changed after, so listeners
                // see the old value first and the new value second.
                OnUIControlValueChanged(propertyName);

                if (actionSetChangedValue != null)
                {
                    actionSetChangedValue();
                }

                if (this.BindingMode)
                {
                    OnSymbologyPropertyChanged(propertyName);
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SymbologyUIControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "SymbologyUIControlBase";
            this.Size = new System.Drawing.Size(112, 122);
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
