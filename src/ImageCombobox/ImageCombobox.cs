/*
 * Supplies combo items that pair a key, a displayed value and an image, plus a collection that
 * forwards every list operation to a ComboBox's own item list. ComboCollection stores nothing
 * itself. ItemsBase must be set to a combo's Items before any member is used, and Add, Insert,
 * Remove, RemoveAt and Clear call UpdateItems after changing the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox
{
    [Serializable]
    public class ComboBoxItem
    {
        private string _key;
        private object _value;
        private Image _image;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }
        public ComboBoxItem(string key, object value, Image image)
        {
            _key = key;
            _value = value;
            _image = image;
        }
        /// <summary>
        /// ComboBox shows an item's ToString text when no DisplayMember is set, so the value rather
        /// than the key is displayed; Value must be non-null here.
        /// </summary>
        public override string ToString()
        {
            return _value.ToString();
        }

    }

    /// <summary>
    /// All members read and write the combo's list, not the base class's own list, so they also
    /// reflect items added by other code.
    /// </summary>
    public class ComboCollection<TComboBoxItem> : System.Collections.CollectionBase
    {
        #region Constructor

        public ComboCollection()
        {
            
        }
        #endregion

        #region methods

        /// <summary>
        /// Gets or sets the ComboBox.ObjectCollection.
        /// </summary>
        public ComboBox.ObjectCollection ItemsBase { get; set; }

        /// <summary>
        /// The getter casts, so it throws InvalidCastException if the combo list holds an object
        /// that is not a ComboBoxItem.
        /// </summary>
        public ComboBoxItem this[int index]
        {
            get { return ((ComboBoxItem)ItemsBase[index]); }
            set { ItemsBase[index] = value; }
        }

        /// <summary>
        /// Adds an item to the end of the combobox list.
        /// </summary>
        public int Add(ComboBoxItem value)
        {
            // Returns the index that ObjectCollection.Add reports, which is not the end position
            // when the combo is sorted.
            int returnValue = ItemsBase.Add(value);
            UpdateItems(this, null);
            return returnValue;
        }

        /// <summary>
        /// Gets the index of the specified <i>ComboBoxItem</i>
        /// </summary>
        public int IndexOf(ComboBoxItem value)
        {
            return ItemsBase.IndexOf(value);
        }

        /// <summary>
        /// Inserts a ComboBoxItem at the specified index
        /// </summary>
        public void Insert(int index, ComboBoxItem value)
        {
            ItemsBase.Insert(index, value);
            UpdateItems(this, null);

        }

        /// <summary>
        /// Removes the first occurrence of a specific ComboBoxItem from the ComboBox
        /// </summary>
        public void Remove(ComboBoxItem value)
        {
            ItemsBase.Remove(value);
            UpdateItems(this, null);
        }

        public bool Contains(ComboBoxItem value)
        {
            return ItemsBase.Contains(value);
        }

        /// <summary>
        /// The members below stand in for the base class's own, which read its empty inner list.
        /// </summary>
        public new int Count
        {
            get { return ItemsBase.Count; }
        }

        public new IEnumerator GetEnumerator()
        {
            return ItemsBase.GetEnumerator();
        }

        public new void RemoveAt(int index)
        {
            ItemsBase.RemoveAt(index);
            UpdateItems(this, null);
        }

        public new void Clear()
        {
            ItemsBase.Clear();
            UpdateItems(this, null);
        }
        #endregion

        #region Events

        /// <summary>
        /// Must be assigned before Add, Insert or Remove, which invoke it directly with this
        /// collection as the sender and null as the event args.
        /// </summary>
        public EventHandler UpdateItems;
        #endregion








    }
}
