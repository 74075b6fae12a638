/*
 * A choice parameter over a fixed list of enum values, each shown through an Item that pairs the
 * value with its display text. Value and SItem stay in step: setting SItem sets Value, and setting
 * Value looks the value up in comboVals and picks the Item at the same index, so Items and
 * comboVals must stay index-aligned. A value not in the list makes the constructor throw and is
 * ignored by the setter.
 */
using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace JalteMex.Param
{


    public partial class ParamC : ParamBase<int>
    {
        public ParamC(Enum aValue, string aSave, string aShort, string aLong, string aHint, String[] aComboText, Enum[] eArr)
        {
            Items = new ObservableCollection<Item>();
            // The loop runs over aComboText, so eArr must be at least as long; entry i pairs
            // eArr[i] with aComboText[i].
            for (int i = 0; i < aComboText.Length; i++)
            {
                Items.Add(new Item { Id = eArr[i], Val = aComboText[i] });
            }
            comboVals = eArr;
            int ix = Array.IndexOf(comboVals, aValue);
            if (ix >= 0)
            {
                // Items and comboVals are set above because the SItem setter goes through the
                // Value setter, which needs both; with eArr {A, B, C} and aValue B, ix is 1 and
                // Items[1] is chosen.
                SItem = Items[ix];
                Value = aValue;
            }
            else
            {
                throw new Exception("ParamC default value not available: " + aValue.ToString());
            }
            NameLong = aLong;
            NameShort = aShort;
            NameSave = aSave;
            Hint = aHint;
        }

        private readonly Enum[] comboVals;

        public ParamC(ParamC prev)
        {
            comboVals = new Enum[prev.comboVals.Length];
            Array.Copy(prev.comboVals, comboVals, prev.comboVals.Length);
            // The new collection holds the same Item objects as prev's, while comboVals above is a
            // separate array.
            Items = new ObservableCollection<Item>(prev.Items);
            Value = prev.Value;
            SItem = prev.SItem;
            NameLong = prev.NameLong;
            NameShort = prev.NameShort;
            NameSave = prev.NameSave;
            Hint = prev.Hint;
        }

        public string Text
        {
            get => SItem.Val;
        }

        private Enum _value;
        public Enum Value
        {
            get => _value;
            set
            {
                int ix = Array.IndexOf(comboVals, value);
                if (ix >= 0)
                {
                    this.SetProperty(ref _value, value);

                    _sitem = Items[ix];
                    OnPropertyChanged("SItem");
                }
            }
        }

        private Item _sitem;
        public Item SItem
        {
            get => _sitem;

            set
            {
                _sitem = value;
                Value = _sitem.Id;
            }
        }

        [ObservableProperty] private ObservableCollection<Item> _items;
        public class Item
        {
            private Enum _id;
            private string _val;
            public Enum Id
            { 
                get { return _id; } 
                set { _id = value; }
            }

            public string Val 
            { 
                get { return _val; }
                set { _val = value; }
            }
        }


    }

}
